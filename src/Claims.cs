/*
 * Holds one claim record as a flat set of mostly string properties plus nested lists, which
 * arrives as the claims member of an ETreq posted to the event operation. Service1.Event reads
 * none of these values; it re-serializes the whole request with Newtonsoft.Json, skipping nulls,
 * logs that JSON and forwards it downstream. Property names are used as the JSON member names on
 * both the incoming and the forwarded side, so renaming or recasing a property changes the wire
 * format. Amounts, dates and flags stay text and are never parsed, validated or converted before
 * forwarding.
 */
using System.Collections.Generic;
using System.Web;

namespace TelmeVio
{
    public class Claims
    {
        /// <summary>
        /// A property is null when its member is missing from the incoming JSON, and a null
        /// property is left out of the forwarded JSON rather than sent as null.
        /// </summary>
        public string corporateName { get; set; }
        public string customerid { get; set; }
        public string substatus { get; set; }
        public string continuity_benefit { get; set; }



        // Customer fields
        public string customerFirstName { get; set; }
        public object customerMiddleName { get; set; }  // Can be a string or null
        public string customerLastName { get; set; }
        public string customerEmail { get; set; }
        public string customerMobile { get; set; }
        public string customerAddrLine1 { get; set; }
        public string customerAddrLine2 { get; set; }
        public string customerAddrLine3 { get; set; }
        public string customerCity { get; set; }
        public object customerDistrict { get; set; }  // Can be a string or null
        public string customerState { get; set; }
        public string customerPincode { get; set; }
        public string customerCountry { get; set; }
        /// <summary>
        /// No date type is applied here, so whatever text format the caller used is what the
        /// downstream service receives.
        /// </summary>
        public object customerDOB { get; set; }  // Can be a string or null
        public string customerMaritalStatus { get; set; }
        public string customerGender { get; set; }

        // Fields related to the application and policy
        public string applicationnumber { get; set; }
        public string producttype { get; set; }
        public string businessType { get; set; }
        public string lead_id { get; set; }
        public string policy_no { get; set; }
        public string product_name { get; set; }
        public string product_code { get; set; }
        public string plan_name { get; set; }
        public string lead_name { get; set; }
        public string helpline { get; set; }
        public string company_name { get; set; }
        /// <summary>
        /// Kept as text: a caller sending "500000" has exactly that string forwarded, with no
        /// numeric check or formatting.
        /// </summary>
        public string suminsured { get; set; }
        public string policy_clause { get; set; }
        public string service_email { get; set; }
        public string lead_email_id { get; set; }
        public string delivery_channel { get; set; }
        public string policy_name { get; set; }
        public string proposal_form_number { get; set; }
        public string policy_exclusions { get; set; }

        // Agent and related fields
        public string agent_name { get; set; }
        public string x_working_days { get; set; }
        public string agent_email { get; set; }
        public string agent_Mobile { get; set; }
        public object relation_with_proposer { get; set; }  // Can be a string or null
        public string patient_age { get; set; }
        public string patient_gender { get; set; }
        /// <summary>
        /// The start, expiry, effective and inception dates in this class are independent strings,
        /// and no ordering between them is checked before forwarding.
        /// </summary>
        public string policy_start_date { get; set; }

        public string policy_expiry_date { get; set; }
        public string policy_period { get; set; }
        public string estimated_stay { get; set; }
        public string proposed_line_of_treatment { get; set; }
        public string medibuddy_reference_no { get; set; }

        // Claim fields
        public string claimStatus { get; set; }
        public string claimType { get; set; }
        public string claimMode { get; set; }
        public string service_provider_email { get; set; }
        public string service_provider_mobile { get; set; }
        public string latest_event_date { get; set; }
        public string type_of_product_line { get; set; }

        // Nested objects (lists)
        public List<PEDDetail> pEDDetails { get; set; }
        /// <summary>
        /// A null list is omitted from the forwarded JSON, while an empty list is still written as
        /// [].
        /// </summary>
        public List<ClaimFollowUp> claimFollowUp { get; set; }
        /// <summary>
        /// Elements are typed as object, so this code imposes no structure on the entries.
        /// </summary>
        public List<object> claimBillingDetails { get; set; }
        public List<object> claimPaymentDetails { get; set; }
        public List<ClaimProperty> claimProperties { get; set; }
        public List<ClaimsDetail> claimsDetails { get; set; }
        public List<object> claimRiskProperties { get; set; }
        public List<object> claimNonMedicalExpenseDetails { get; set; }
        public List<object> claimQueryDocuments { get; set; }
        public List<object> claimDenialClauseDetails { get; set; }
        public List<object> referralReason { get; set; }

        // Other optional fields
        public object groupPolicyDetails { get; set; }
        public object cancellation_Reason { get; set; }
        public object cancellation_Sub_Reason { get; set; }
        public object cancellation_Timestamp { get; set; }
        public string icd_Range_Description { get; set; }

        public string icd_Long_Description2 { get; set; }
        public string icd_Long_Description1 { get; set; }
        public string bmi { get; set; }
        public string member_Inception_Date { get; set; }
        /// <summary>
        /// The name is matched letter for letter against incoming keys, so editing its spelling
        /// would change which key it binds to and the key it is forwarded under.
        /// </summary>
        public string room_Catgeory { get; set; }
        public string member_Expiry_Date { get; set; }
        public string policy_Effective_Date { get; set; }
        public string actual_Number_Of_Days_For_Hospitalization { get; set; }
        public string provisional_Diagnosis { get; set; }
        /// <summary>
        /// These case flags are free text, not booleans, and nothing here interprets their values.
        /// </summary>
        public string is_This_An_Accident_Case { get; set; }
        public string is_This_An_Maternity_Case { get; set; }
        public string room_Rent_Opted { get; set; }
        public string hospital_Caution_Status { get; set; }
        public string disease_Caused { get; set; }
        /// <summary>
        /// Distinct from balance_sum_insured on ClaimsDetail, which is typed object and cased
        /// differently; nothing copies a value from one to the other.
        /// </summary>
        public string balance_Sum_Insured { get; set; }
        public string total_Claims_Settled { get; set; }
        public string total_Amount_Settled { get; set; }

        public string registered_Product_Name { get; set; }
        public string type_Of_Business { get; set; }
        public string cover_Type { get; set; }
        public string ped_Declared_At_Inception { get; set; }
        public string member_Entry_Date { get; set; }
        public string sales_Person_Name { get; set; }
        public string sales_Person_Empi_Id { get; set; }

        public string repudiation_Reasons { get; set; }
        /// <summary>
        /// Naming styles stay mixed through the end of the class, and each property's exact casing
        /// is its JSON key.
        /// </summary>
        public string chronic_tagging { get; set; }
        public string process_Type { get; set; }
        public string nature_Of_Treatment { get; set; }
        public string active_health_version { get; set; }
        public string sales_Manager_Email { get; set; }
        public string sales_Manager_Mobile { get; set; }
    }
}
