/*
 * Wraps a single MojautoRsUserData object in a property named data.
 */
namespace Obsalin
{

    public class MojautoRsUser
    {
        public MojautoRsUserData data { get; set; }
    }
}
