using System.Web;

namespace TelmeVio
{
    /// <summary>
    /// Element of Claims.claimProperties; nothing reads its members, so an element
    /// is forwarded as an empty object.
    /// </summary>
    public class ClaimProperty
    {
    }
}
