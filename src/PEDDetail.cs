/*
 * One entry of Claims.pEDDetails, passed through the event request untouched; each property binds
 * to the same-named JSON key, and nulls are dropped on re-serialization.
 */
using System.Web;

namespace TelmeVio
{
    public class PEDDetail
    {
        public string ped_list { get; set; }
        public string chronic_disease { get; set; }
        public string duration_of_ailment { get; set; }
        public string treatment_details { get; set; }
        /// <summary>
        /// Typed object rather than string, so no type is placed on this value.
        /// </summary>
        public object automatic_loading { get; set; }
        public string loading_revised_loading { get; set; }
        public string loading_range { get; set; }
        public string waiting_period_months { get; set; }
        public string icd_code { get; set; }
        public string underwriting_remarks { get; set; }
        public string communication_remarks { get; set; }
        public string rejection_reasons { get; set; }
        public string loading_reason { get; set; }
        public string drm_flag { get; set; }
        public string diabetes_type { get; set; }
    }
}
