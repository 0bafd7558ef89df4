/*
 * Wraps one IndonetworkUserData in a property named data, which stays null until a caller assigns
 * it.
 */
namespace Obsalin

{
    public class IndonetworkUser

    {
        public IndonetworkUser()
        {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IndonetworkUserData _data;

        public IndonetworkUserData data
        {
            get => _data;
            set => _data = value;
        }
    }

}
