using System.Web;

namespace TelmeVio
{
    /// <summary>
    /// Fields are opaque strings; CreationDateTime is not parsed as a date.
    /// </summary>
    public class Sender
    {
        // Logical identifier for the sender
        public string LogicalID { get; set; }

        // Unique task identifier
        public string TaskID { get; set; }

        // Reference ID to track the task or request
        public string ReferenceID { get; set; }

        // Creation timestamp of the request
        public string CreationDateTime { get; set; }

        public string TODID { get; set; }
    }
}
