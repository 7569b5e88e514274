/*
 * Implements both web operations with one shared sequence: serialize the incoming body with
 * Newtonsoft.Json while skipping nulls, write two log rows through the DAL (one under the incoming
 * URL, one under the downstream URL), post the JSON via APIRequest.callApi, strip "200_" from the
 * reply and write that reply into both rows. Each operation's downstream URL comes from Web.config
 * with a built-in fallback. Any exception is caught and its message returned as the result, so
 * success and failure share the string return type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Web.Configuration;

namespace TelmeVio
{
    public class Service1 : IService1
    {
        public string req(List<Request> request)
        {
            string jsonString = string.Empty;
            string result = string.Empty;
            // Downstream address from Web.config, this one when unset; each call logs this value as
            // the internal request URI.
            string url = WebConfigurationManager.AppSettings["LeadsUrl"] ?? "https://seller-uat.example/UAT/leads/addLeads";

            APIRequest api = new APIRequest();
            // One Hashtable is the parameter set for every stored-procedure call; it is cleared
            // before each use because Add throws on a key that is already present.
            Hashtable dict = new Hashtable();
            TelmeVio.DAL dal = new TelmeVio.DAL();

            try
            {
                // NullValueHandling.Ignore removes null properties, so an unset Request field is
                // absent from the JSON rather than sent as null; an empty list serializes as [].
                var settings = new Newtonsoft.Json.JsonSerializerSettings
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                };
                jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(request, settings);

                // Insert Starting Log.
                dict.Clear();
                // HttpContext.Current must be available, which needs ASP.NET compatibility
                // hosting; when it is null, the resulting exception goes to the catch block before
                // anything is sent downstream.
                dict.Add("@RequestUri", System.Web.HttpContext.Current.Request.Url.ToString());
                dict.Add("@RequestMessage", jsonString);

                // The returned integer is kept and later passed as @Id to SP_UpdateLogs to attach
                // the response to this row, so this insert has to run before the update.
                int id = dal.execute_sprc_with_return("sp_TPA_InsertServiceLog", dict);

                // Insert Internal Log.
                dict.Clear();
                dict.Add("@RequestUri", url);
                dict.Add("@RequestMessage", jsonString);

                int internalId = dal.execute_sprc_with_return("sp_TPA_InsertServiceLog", dict);
                
                // If this call throws, both log rows already exist and stay without a response,
                // because the updates below never run.
                api.callApi(url, jsonString, ref result);
                // Replace removes every "200_" in the reply, not only a leading one: "200_OK"
                // becomes "OK", and "A200_B" becomes "AB".
                result = result.Replace("200_", "");
                dict.Clear();
                dict.Add("@Id", id);
                dict.Add("@ResMessage", result);

                dal.execute_sprc("SP_UpdateLogs", dict);

                dict.Clear();
                dict.Add("@Id", internalId);
                dict.Add("@ResMessage", result);
                dal.execute_sprc("SP_UpdateLogs", dict);

                return result;

            }
            catch (Exception ex)
            {
                // The exception text is returned as an ordinary string result, so callers receive
                // it in the same form as a downstream reply.
                result = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Same sequence as req, applied to a single ETreq and the ClaimSubmitUrl setting; the
        /// whole nested Claims object, minus its nulls, is what gets logged and forwarded.
        /// </summary>
        public string Event(ETreq request)
        {
            string jsonString = string.Empty;
            string result = string.Empty;
            string url = WebConfigurationManager.AppSettings["ClaimSubmitUrl"] ?? "https://esb-sit.example/ClaimAutoAdjudication/Service1.svc/ClaimSubmit";
            APIRequest api = new APIRequest();
            Hashtable dict = new Hashtable();
            TelmeVio.DAL dal = new TelmeVio.DAL();

            try
            {
                var settings = new Newtonsoft.Json.JsonSerializerSettings
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                };

                jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(request, settings);

                // Insert Starting Log.
                dict.Clear();
                dict.Add("@RequestUri", System.Web.HttpContext.Current.Request.Url.ToString());
                dict.Add("@RequestMessage", jsonString);
                int id = dal.execute_sprc_with_return("sp_TPA_InsertServiceLog", dict);

                // Insert Internal Log.
                dict.Clear();
                dict.Add("@RequestUri", url);
                dict.Add("@RequestMessage", jsonString);
                int internalId = dal.execute_sprc_with_return("sp_TPA_InsertServiceLog", dict);

                api.callApi(url, jsonString, ref result);
                result = result.Replace("200_", "");
                dict.Clear();
                dict.Add("@Id", id);
                dict.Add("@ResMessage", result);
                dal.execute_sprc("SP_UpdateLogs", dict);

                // Update Internal Log.
                dict.Clear();
                dict.Add("@Id", internalId);
                dict.Add("@ResMessage", result);
                dal.execute_sprc("SP_UpdateLogs", dict);

                return result;

            }
            catch (Exception ex)
            {
                // As in req, any failure, whether in logging or in the downstream call, yields the
                // exception message as the result.
                result = ex.Message;
                return result;
            }
        }
    }

    /// <summary>
    /// Name and the empty Namespace fix the contract name WCF uses for this type; each member is
    /// optional and, with EmitDefaultValue false, is left out when null.
    /// </summary>
    [DataContract(Name = "Request", Namespace = "")]
    public class Request
    {
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string newGenWorkItemNo { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string ckyc { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string firstName { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string middleName { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string lastName { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string dateOfBirth { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string panCard { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string permanentAddress { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string pincode { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string mobileNo { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string emailId { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string gender { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string lgName { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string lgCode { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string spName { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string spCode { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string branchName { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string banchCode { get; set; }
    }
}
