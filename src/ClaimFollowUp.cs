using System.Web;

namespace TelmeVio
{
    /// <summary>
    /// Element of Claims.claimFollowUp; nothing reads its members, so an element
    /// is forwarded as an empty object.
    /// </summary>
    public class ClaimFollowUp
    {
    }
}
