/*
 * Carries the Sender details that arrive as ETreq's Metadata member.
 */
using System.Web;

namespace TelmeVio
{
    public class Metadata
    {

        public Sender Sender { get; set; }
    }
}
