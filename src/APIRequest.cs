using System.IO;
using System.Net;
using System.Text;

namespace TelmeVio
{
    /// <summary>
    /// Posts JSON to a downstream endpoint.
    /// </summary>
    public class APIRequest
    {
        /// <summary>
        /// Fills result with the HTTP status code, "_" and the response body, such as "200_{...}".
        /// A call that fails, or gets a status that is not a success, throws.
        /// </summary>
        public void callApi(string url, string jsonString, ref string result)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(jsonString);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                result = (int)response.StatusCode + "_" + reader.ReadToEnd();
            }
        }
    }
}
