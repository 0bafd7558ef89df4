/*
 * Holds one user record as plain properties with lowercase, underscore-separated names such as
 * has_phone, while their backing fields use different names such as _hasPhone. A name-based
 * serializer sees the property names, so renaming a property changes what it reads and writes. The
 * constructor assigns nothing: reference members such as about, images, locations, phone and
 * showroom_address start null, the booleans start false and id starts at 0.
 */
namespace Obsalin
{
    public class IndonetworkUserData
    {

        public IndonetworkUserData()
        {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private string _about;



        public string about
        {
            get => _about;
            set => _about = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private bool _anonymous;



        public bool anonymous
        {
            get => _anonymous;
            set => _anonymous = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private bool _hasPhone;



        /// <summary>
        /// has_phone and is_phone_visible are stored separately. Nothing here ties either flag to
        /// the other or to whether phone holds a value, so each must be checked on its own.
        /// </summary>
        public bool has_phone
        {
            get => _hasPhone;
            set => _hasPhone = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private int _id;



        /// <summary>
        /// An unset id reads as 0, so 0 cannot be told apart from a record whose id was never
        /// filled.
        /// </summary>
        public int id
        {
            get => _id;
            set => _id = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private IndonetworkUserImages[] _images;



        /// <summary>
        /// images stays null until assigned, so readers must handle null as well as an empty array.
        /// </summary>
        public IndonetworkUserImages[] images
        {
            get => _images;
            set => _images = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private bool _isBanned;



        public bool is_banned
        {
            get => _isBanned;
            set => _isBanned = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private bool _isBusiness;



        public bool is_business
        {
            get => _isBusiness;
            set => _isBusiness = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private bool _isPhoneVisible;



        public bool is_phone_visible
        {
            get => _isPhoneVisible;
            set => _isPhoneVisible = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private string _lang;



        public string lang
        {
            get => _lang;
            set => _lang = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private object _locations;



        /// <summary>
        /// locations is typed object, so it accepts any value and gives it no structure; callers
        /// must check its runtime type before using it.
        /// </summary>
        public object locations
        {
            get => _locations;
            set => _locations = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private string _name;



        public string name
        {
            get => _name;
            set => _name = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private bool _nameProvided;



        /// <summary>
        /// name_provided is a separate flag from name; nothing here sets it from whether name is
        /// null or empty.
        /// </summary>
        public bool name_provided
        {
            get => _nameProvided;
            set => _nameProvided = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private string _phone;



        public string phone
        {
            get => _phone;
            set => _phone = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private IndonetworkShowroomAddress _showroomAddress;



        /// <summary>
        /// showroom_address is null until assigned, so reading its members needs a null check
        /// first.
        /// </summary>
        public IndonetworkShowroomAddress showroom_address
        {
            get => _showroomAddress;
            set => _showroomAddress = value;
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

        private string _verificationStatus;



        public string verification_status
        {
            get => _verificationStatus;
            set => _verificationStatus = value;
        }
    }

}
