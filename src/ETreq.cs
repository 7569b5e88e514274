using System.Web;

namespace TelmeVio
{
    /// <summary>
    /// Body of the /passthruET operation. It is serialized whole, with nulls ignored, and that JSON
    /// is both logged and posted downstream.
    /// </summary>
    public class ETreq
    {
        public string event_type { get; set; }
        public object serviceRequestNumber { get; set; }  // Can be null or a string depending on the context

        public string policy_id { get; set; }
        public string application_number { get; set; }

        /// <summary>
        /// May be a JSON array, so it is typed object; its elements are forwarded without
        /// inspection.
        /// </summary>
        public object alert_id_list { get; set; }  // Can be null or a list depending on the context

        // Request ID to track the request uniquely
        public string request_id { get; set; }

        public string field_1 { get; set; }
        public string device_token { get; set; }

        // ID of the member initiating the event (can be null)
        public string app_member_id { get; set; }

        public string urlMode { get; set; }

        // Claims object containing all claim-related information
        public Claims claims { get; set; }

        // Metadata object containing sender details
        public Metadata Metadata { get; set; }

        /// <summary>
        /// Any JSON value is accepted and passed through unchanged.
        /// </summary>
        public object ClickPss_Header { get; set; }
    }
}
