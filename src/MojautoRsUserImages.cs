/*
 * Holds one image entry of MojautoRsUserData.images: an external id and a URL as strings, an int
 * height and a 64-bit id. Each property is a plain get/set over its own field, so nothing checks
 * the URL's form or that height is positive. A new instance has null strings and zeros.
 */
namespace Obsalin
{
    public class MojautoRsUserImages
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _externalId;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _height;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _id;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _url;
        
        public string external_id
        {
            get => this._externalId;
            set => this._externalId = value;
        }
        
        public int height
        {
            get => this._height;
            set => this._height = value;
        }
        
        /// <summary>
        /// A long, so it can hold ids beyond the int range used for the user id.
        /// </summary>
        public long id
        {
            get => this._id;
            set => this._id = value;
        }
        
        public string url
        {
            get => this._url;
            set => this._url = value;
        }
    }
}
