/*
 * Describes a user record made of text fields, boolean flags, an integer id, an array of image
 * entries, an untyped locations value and a nested showroom address. Each of the fifteen
 * properties is a bare get/set over one private field, with no validation and no cross-checks.
 * Nothing keeps the flags in step with the values they describe, so has_phone and phone, or
 * name_provided and name, can disagree. A new instance has null strings and references, false
 * flags and id 0. Images and showroom_address point to MojautoRsUserImages and
 * MojautoRsShowroomAddress objects.
 */
namespace Obsalin
{
    public class MojautoRsUserData
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _about;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _anonymous;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _hasPhone;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _id;
        
        /// <summary>
        /// The setter keeps the array reference it is given; arrays are reference types, so later
        /// changes a caller makes to that same array show through images, and the value may be null
        /// or empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private MojautoRsUserImages[] _images;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isBanned;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isBusiness;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isPhoneVisible;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _lang;
        
        /// <summary>
        /// Typed as object, so it can hold a value of any type or null; code reading locations must
        /// check the runtime type before casting.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _locations;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _name;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _nameProvided;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _phone;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private MojautoRsShowroomAddress _showroomAddress;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _verificationStatus;
        
        public string about
        {
            get => this._about;
            set => this._about = value;
        }
        
        public bool anonymous
        {
            get => this._anonymous;
            set => this._anonymous = value;
        }
        
        /// <summary>
        /// Public names in this class are snake_case while the backing fields are camelCase, so
        /// has_phone is stored in _hasPhone; the property name is what callers see.
        /// </summary>
        public bool has_phone
        {
            get => this._hasPhone;
            set => this._hasPhone = value;
        }
        
        /// <summary>
        /// A 32-bit int, unlike the 64-bit id on MojautoRsUserImages, so values above 2,147,483,647
        /// cannot be held here.
        /// </summary>
        public int id
        {
            get => this._id;
            set => this._id = value;
        }
        
        public MojautoRsUserImages[] images
        {
            get => this._images;
            set => this._images = value;
        }
        
        public bool is_banned
        {
            get => this._isBanned;
            set => this._isBanned = value;
        }
        
        public bool is_business
        {
            get => this._isBusiness;
            set => this._isBusiness = value;
        }
        
        public bool is_phone_visible
        {
            get => this._isPhoneVisible;
            set => this._isPhoneVisible = value;
        }
        
        public string lang
        {
            get => this._lang;
            set => this._lang = value;
        }
        
        public object locations
        {
            get => this._locations;
            set => this._locations = value;
        }
        
        public string name
        {
            get => this._name;
            set => this._name = value;
        }
        
        public bool name_provided
        {
            get => this._nameProvided;
            set => this._nameProvided = value;
        }
        
        public string phone
        {
            get => this._phone;
            set => this._phone = value;
        }
        
        /// <summary>
        /// Holds a reference to a single address object, shared with whatever code assigned it, and
        /// stays null until set.
        /// </summary>
        public MojautoRsShowroomAddress showroom_address
        {
            get => this._showroomAddress;
            set => this._showroomAddress = value;
        }
        
        /// <summary>
        /// Free text; no set of allowed values is enforced here.
        /// </summary>
        public string verification_status
        {
            get => this._verificationStatus;
            set => this._verificationStatus = value;
        }
    }
}
