/*
 * Describes one entry of the claimsDetails list in Claims, carried through the event call without
 * being read. Each property binds to the JSON key with its exact spelling and casing, and a null
 * property is dropped from the JSON that Service1.Event logs and forwards. Several properties
 * differ only in casing or underscores, such as date_of_discharge, date_of_Discharge and
 * Date_of_discharge. They are separate keys, and each is filled only from its own member and never
 * copied into another.
 */
using System.Collections.Generic;
using System.Web;

namespace TelmeVio
{
    public class ClaimsDetail
    {
        /// <summary>
        /// Values are strings except for the object-typed ones, so amounts such as amount_claimed
        /// or deduction_amount reach the downstream service in the caller's text form.
        /// </summary>
        public string claim_id { get; set; }
        public string amount_claimed { get; set; }
        /// <summary>
        /// claim_amount_approved and claimamountapproved further down are two independent keys; a
        /// caller filling one leaves the other null and therefore absent from the forwarded JSON.
        /// </summary>
        public string claim_amount_approved { get; set; }
        public string claim_amount_paid { get; set; }
        public string claim_cheque_date { get; set; }
        public string deduction_amount { get; set; }
        public string description { get; set; }
        public string preauthnumber { get; set; }
        public string claim_issue_date { get; set; }
        public string date_of_admission { get; set; }
        public string a1_comment { get; set; }
        public string preauth_registrationtime { get; set; }
        public string hospital_name { get; set; }
        public string hospital_address { get; set; }
        public string hospital_address1 { get; set; }
        public string hospital_address2 { get; set; }
        public string hospital_address3 { get; set; }
        public string hospital_city { get; set; }
        public string hospital_pincode { get; set; }
        public string date_of_discharge { get; set; }
        public string claimamountapproved { get; set; }
        public string servicetax { get; set; }
        public string tds { get; set; }
        public string deductionreason { get; set; }
        public string hospitalamount { get; set; }
        public string amount_utilised_from { get; set; }
        public string discount_amount { get; set; }
        public string patient_name { get; set; }
        /// <summary>
        /// Like every non-null field in the request, this value is part of the JSON stored as the
        /// request message in both log rows written by Service1.Event.
        /// </summary>
        public string payeeaccountnumber { get; set; }
        public string neftdate { get; set; }
        public string claimamount { get; set; }
        public string denial_reason { get; set; }
        public string cashlessissuedate { get; set; }
        public string diagnosis { get; set; }
        public string documents { get; set; }
        public string utrnumber { get; set; }
        public string date_of_issue { get; set; }
        public string bank_name { get; set; }
        public string copay { get; set; }
        public string capping { get; set; }
        public string limit { get; set; }
        public string limitdata { get; set; }
        public string first_email_sent_date { get; set; }
        public string first_letter_sent_date { get; set; }
        public string second_email_sent_date { get; set; }
        public string second_letter_sent_date { get; set; }
        public string assessor_claim_reject_reason { get; set; }
        public string claim_reject_reason1 { get; set; }
        public string insured_name { get; set; }
        public string request_reject_reason { get; set; }
        public string claim_cheque_number { get; set; }
        public string valid_till_date { get; set; }
        public string disallowed_amount { get; set; }
        public string pre_auth_inward_date { get; set; }
        public string requirements { get; set; }
        public string remarks { get; set; }
        public string pending_requirements { get; set; }
        public string additional_primium { get; set; }
        public string reason_for_exclusions { get; set; }
        public string salutation { get; set; }
        public string claim_number { get; set; }
        public string claim_type { get; set; }
        public string claims_availed_by_member_id { get; set; }
        public string treating_zone { get; set; }
        public string opted_room_category { get; set; }
        /// <summary>
        /// Typed object, unlike the string balance_Sum_Insured on Claims, so this code applies no
        /// type or format to its value.
        /// </summary>
        public object balance_sum_insured { get; set; }
        public string inner_x_working_days { get; set; }
        public string preAuth_InwardType { get; set; }
        public object cumulative_bonus { get; set; }
        public object benefit_of_room_choice { get; set; }
        public string zone { get; set; }
        public string opted_zone { get; set; }
        public object room_category { get; set; }
        public object room_type_HRS { get; set; }
        public string policyDeductibleAmount { get; set; }
        public object communicationMatrix { get; set; }
        /// <summary>
        /// Untyped list: null omits the key, and an empty list is forwarded as [].
        /// </summary>
        public List<object> roomDetails { get; set; }
        public string claim_Status { get; set; }
        public string cover_Code { get; set; }
        public string cover_Name { get; set; }
        public string initial_amount { get; set; }
        public string interim_amount { get; set; }
        public string network_Type { get; set; }
        public string provider_name { get; set; }
        public string beneficiary_Name { get; set; }
        public string claim_SubType { get; set; }
        public string intimation_Type { get; set; }
        public string claim_Intimation_received_Mode { get; set; }
        public string modification_to_Claim_initimation_receivedMode { get; set; }
        public string hospital_Code { get; set; }
        public string provider_Code { get; set; }
        public string rohini_Code { get; set; }
        public string provider_Type { get; set; }
        public object provider_Status { get; set; }
        /// <summary>
        /// Same words as date_of_discharge above and Date_of_discharge at the end, but a different
        /// key; JSON member matching is case-sensitive, so each property binds only to its own
        /// casing.
        /// </summary>
        public string date_of_Discharge { get; set; }
        public string preauth_intimation_number { get; set; }
        public string claim_Intimation_received_date { get; set; }
        public string modification_to_Claim_initimation_receivedDate { get; set; }
        /// <summary>
        /// al_comments and a1_comment above are separate keys, and neither is derived from the
        /// other.
        /// </summary>
        public string al_comments { get; set; }
        public string al_Amount { get; set; }
        public object eligible_Room { get; set; }
        public string request_Type { get; set; }
        public string hospital_Contact_Number { get; set; }
        public string reverse_Amount { get; set; }
        public string health_Return_Amount { get; set; }
        public string coi_number { get; set; }
        public string tpa_name { get; set; }
        public string claim_intimation_ID { get; set; }
        /// <summary>
        /// Links are plain strings, and nothing checks that they form a valid URI.
        /// </summary>
        public string link_to_track_status_reimbursement_claim { get; set; }
        public string link_to_track_ClaimStatus { get; set; }
        public string nature_Of_Loss { get; set; }
        public string reason_for_Referral { get; set; }
        public string cashless_Network_Reimbursement { get; set; }
        public string current_status_PreauthClaim { get; set; }
        public string action_amount_current_deductible { get; set; }
        public string detailsOfNonMedicalExpensesAmount { get; set; }
        public string policyClauseNumber { get; set; }
        public string policyClauseDiscription { get; set; }
        public string coPay_Prcntg { get; set; }
        /// <summary>
        /// Its key differs from date_of_discharge only in the capital D, so both can be non-null at
        /// once and both are forwarded.
        /// </summary>
        public string Date_of_discharge { get; set; }
    }
}
