/*
 * Holds the program's adjustable settings as plain get/set properties over private fields, and the
 * constructor fills in defaults. Three Min/Max integer pairs (list, next page, detail) each start
 * at 1 and 5. Username and Password start empty, the phone-only saving flag starts false, and
 * three strings take whatever Module1.SERT returns. No setter checks its value, so a minimum above
 * its maximum, or a negative bound, is stored as given.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public AppSettings()
        {
            // PhoneFormat, FilterPhoneInitial and FilterUrls get their defaults from Module1.SERT,
            // each with a different integer argument; what each call returns is decided inside
            // SERT, not here.
            PhoneFormat = Module1.SERT("", 469149755);
            FilterPhoneInitial = Module1.SERT("ᓡᓨᓥᓨᓤ", 1534399699);
            // The credentials start as empty strings rather than null, so reading them before any
            // assignment returns "".
            Username = "";
            Password = "";
            // False by default, so without a change this flag places no phone-only restriction.
            IsSaveOnlyHasPhone = false;
            // Each pair defaults to Min 1 and Max 5. The two bounds are independent fields, so
            // setting one never adjusts the other: setting IntervalListMin to 7 leaves
            // IntervalListMax at 5.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = Module1.SERT("", 1252771534);

        }

        /// <summary>
        /// DebuggerBrowsable Never hides this backing field from debugger variable windows, so the
        /// value shows only through its property; every backing field in these classes carries the
        /// same attribute.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _phoneFormat;

        public string PhoneFormat
        {
            get => _phoneFormat;
            set => _phoneFormat = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _filterPhoneInitial;

        public string FilterPhoneInitial
        {
            get => _filterPhoneInitial;
            set => _filterPhoneInitial = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _username;

        public string Username
        {
            get => _username;
            set => _username = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _password;

        public string Password
        {
            get => _password;
            set => _password = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isSaveOnlyHasPhone;

        public bool IsSaveOnlyHasPhone
        {
            get => _isSaveOnlyHasPhone;
            set => _isSaveOnlyHasPhone = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _intervalListMin;

        /// <summary>
        /// The getter and setter pass the field through unchanged, with no range check; the same
        /// holds for the other five interval properties.
        /// </summary>
        public int IntervalListMin
        {
            get => _intervalListMin;
            set => _intervalListMin = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _intervalListMax;

        public int IntervalListMax
        {
            get => _intervalListMax;
            set => _intervalListMax = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _intervalNextPageMin;

        public int IntervalNextPageMin
        {
            get => _intervalNextPageMin;
            set => _intervalNextPageMin = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _intervalNextPageMax;

        public int IntervalNextPageMax
        {
            get => _intervalNextPageMax;
            set => _intervalNextPageMax = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _intervalDetailMin;

        public int IntervalDetailMin
        {
            get => _intervalDetailMin;
            set => _intervalDetailMin = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _intervalDetailMax;

        public int IntervalDetailMax
        {
            get => _intervalDetailMax;
            set => _intervalDetailMax = value;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _filterUrls;

        /// <summary>
        /// FilterUrls is a single string, so this class imposes no list structure on it.
        /// </summary>
        public string FilterUrls
        {
            get => _filterUrls;
            set => _filterUrls = value;
        }
    }

}
