/*
 * Holds a showroom's postal address and coordinates as eight string properties, each a plain
 * get/set over its own private field. Nothing is checked, trimmed or converted, so any value,
 * including null or empty, is stored and returned exactly as given. A new instance starts with
 * every property null. MojautoRsUserData refers to one of these through its showroom_address
 * property.
 */
namespace Obsalin
{
    public class MojautoRsShowroomAddress
    {
        /// <summary>
        /// Every backing field carries DebuggerBrowsable Never, so a debugger lists only the public
        /// properties rather than showing each value twice.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _pincode;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _addressLine1;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _addressLine2;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _locality;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _city;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _state;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _latitude;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _longitude;
        
        /// <summary>
        /// Pincode is the only PascalCase property here while the rest start lowercase; keep each
        /// spelling as it is when changing this class, since the property name is what outside code
        /// sees.
        /// </summary>
        public string Pincode
        {
            get => this._pincode;
            set => this._pincode = value;
        }
        
        public string addressLine1
        {
            get => this._addressLine1;
            set => this._addressLine1 = value;
        }
        
        public string addressLine2
        {
            get => this._addressLine2;
            set => this._addressLine2 = value;
        }
        
        public string locality
        {
            get => this._locality;
            set => this._locality = value;
        }
        
        public string city
        {
            get => this._city;
            set => this._city = value;
        }
        
        public string state
        {
            get => this._state;
            set => this._state = value;
        }
        
        /// <summary>
        /// Latitude and longitude are kept as text; nothing here parses them, so code that needs
        /// numbers must convert them itself and handle null or unparsable strings.
        /// </summary>
        public string latitude
        {
            get => this._latitude;
            set => this._latitude = value;
        }
        
        public string longitude
        {
            get => this._longitude;
            set => this._longitude = value;
        }
    }
}
