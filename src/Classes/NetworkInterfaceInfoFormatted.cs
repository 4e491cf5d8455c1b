/*
 * Holds five display strings describing one network interface, for binding in a list. Each getter
 * returns "-" while its field is null, so an unset value shows a dash; an empty string is returned
 * as it is and not replaced.
 */
namespace WinPhoneInfo.Classes
{
    public class NetworkInterfaceInfoFormatted
    {
        /// <summary>
        /// Backing fields start null, so a new instance reports "-" for every property until it is
        /// set.
        /// </summary>
        private string _interfaceName;
        private string _interfaceType;
        private string _interfaceSubtype;
        private string _bandwidth;
        private string _description;

        public string InterfaceName
        {
            get { return _interfaceName ?? "-"; }
            set { _interfaceName = value; }
        }

        public string InterfaceType
        {
            get { return _interfaceType ?? "-"; }
            set { _interfaceType = value; }
        }

        public string InterfaceSubtype
        {
            get { return _interfaceSubtype ?? "-"; }
            set { _interfaceSubtype = value; }
        }

        public string Bandwidth
        {
            get { return _bandwidth ?? "-"; }
            set { _bandwidth = value; }
        }

        public string Description
        {
            get { return _description ?? "-"; }
            set { _description = value; }
        }
    }
}
