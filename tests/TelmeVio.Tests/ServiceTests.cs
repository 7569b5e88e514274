/*
 * Drives the service's two operations over HTTP and checks both what reaches the downstream and
 * what the service writes to ServiceLog. Each test first notes the highest log id, so only rows
 * written afterwards are compared. It then expects exactly two rows in order: the operation's own
 * address, then the downstream address. The success tests listen on the downstream's host and port
 * and answer one request, while the error test leaves that address unanswered. Settings and the
 * connection string come from the Web.config beside the test assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using MySqlConnector;
using Newtonsoft.Json;
using Xunit;

namespace TelmeVio.Tests
{
    /// <summary>
    /// Both operations and their error path, through the host that "./service.sh test" starts (nginx
    /// and Mono's ASP.NET on 127.0.0.1:8080, with MariaDB). The tests play the downstream themselves,
    /// at the addresses src/Web.config gives the service.
    /// </summary>
    public class ServiceTests
    {
        const string Service = "http://127.0.0.1:8080/Service1.svc";

        static readonly XDocument WebConfig =
            XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Web.config"));

        /// <summary>
        /// Single throws unless exactly one add element is named TelmeVio, which fails the type
        /// initializer and so every test.
        /// </summary>
        static readonly string ConnectionString = (string)WebConfig.Descendants("add")
            .Single(add => (string)add.Attribute("name") == "TelmeVio").Attribute("connectionString");

        [Fact]
        public void LeadsAreForwardedWithoutNullsAndLogged()
        {
            // Only the null middleName is expected to be dropped; other fields, banchCode
            // included, pass through unchanged.
            AssertForwardedAndLogged("/ESB_CalsavelBank", Setting("LeadsUrl"),
                "[{\"firstName\":\"Asha\",\"middleName\":null},{\"firstName\":\"Ravi\",\"banchCode\":\"B7\"}]",
                "[{\"firstName\":\"Asha\"},{\"firstName\":\"Ravi\",\"banchCode\":\"B7\"}]");
        }

        [Fact]
        public void ClaimEventIsForwardedAndLogged()
        {
            // Only the null policy_id is expected to go; nested objects and arrays arrive as sent.
            AssertForwardedAndLogged("/passthruET", Setting("ClaimSubmitUrl"),
                "{\"event_type\":\"CLAIM_INTIMATION\",\"policy_id\":null,\"claims\":{\"pEDDetails\":[{\"ped_list\":\"Asthma\"}]," +
                "\"claimsDetails\":[{\"claim_id\":\"C-1\"}]},\"Metadata\":{\"Sender\":{\"TaskID\":\"T-9\"}}}",
                "{\"event_type\":\"CLAIM_INTIMATION\",\"claims\":{\"pEDDetails\":[{\"ped_list\":\"Asthma\"}]," +
                "\"claimsDetails\":[{\"claim_id\":\"C-1\"}]},\"Metadata\":{\"Sender\":{\"TaskID\":\"T-9\"}}}");
        }

        [Fact]
        public void DownstreamNotAnsweringRepliesWithTheErrorAndLeavesNoResponse()
        {
            string url = Setting("LeadsUrl");
            string json = "[{\"firstName\":\"Asha\"}]";
            // Calling the client directly with nothing listening gives the exact exception message
            // the service should reply with, so the test doesn't depend on the platform's wording.
            Exception expected = Assert.ThrowsAny<Exception>(() =>
            {
                string result = null;
                new APIRequest().callApi(url, json, ref result);
            });
            // Taken after the direct call, since callApi itself writes no log row.
            int last = LastLogId();

            Assert.Equal(expected.Message, Post("/ESB_CalsavelBank", json));

            List<string[]> rows = LogRowsAfter(last);
            Assert.Equal(new[] { Service + "/ESB_CalsavelBank", url }, rows.Select(row => row[0]));
            // A failed call leaves ResMessage NULL in both rows, which Query returns as null.
            Assert.All(rows, row => Assert.Equal(new[] { json, null }, row.Skip(1)));
        }

        static void AssertForwardedAndLogged(string operation, string url, string json, string sent)
        {
            int last = LastLogId();
            string reply = "{\"accepted\":" + sent + "}";
            HttpListener downstream = new HttpListener();
            // A root prefix on scheme, host and port catches the request whatever path the service
            // uses; the path is checked afterwards.
            downstream.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
            downstream.Start();
            try
            {
                // Runs on another thread because GetContext blocks until the service calls out,
                // while Post blocks until the service replies.
                Task<string[]> received = Task.Run(() => Answer(downstream.GetContext(), reply));

                Assert.Equal(reply, Post(operation, json));
                Assert.Equal(new[] { "POST", new Uri(url).AbsolutePath, sent }, received.Result.Take(3));
                Assert.StartsWith("application/json", received.Result[3]);
            }
            finally
            {
                // Closing frees the port for the next test, even when an assertion failed.
                downstream.Close();
            }

            List<string[]> rows = LogRowsAfter(last);
            Assert.Equal(new[] { Service + operation, url }, rows.Select(row => row[0]));
            // Both rows hold the forwarded JSON, without the nulls, as the request and the
            // downstream's body as the response.
            Assert.All(rows, row => Assert.Equal(new[] { sent, reply }, row.Skip(1)));
        }

        /// <summary>
        /// Replies 200 with the given body; returns the method, path, body and content type received.
        /// </summary>
        static string[] Answer(HttpListenerContext context, string reply)
        {
            HttpListenerRequest request = context.Request;
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            return new[] { request.HttpMethod, request.Url.AbsolutePath, body, request.ContentType };
        }

        /// <summary>
        /// POSTs JSON to an operation and returns the JSON string it replies with, decoded.
        /// </summary>
        static string Post(string operation, string json)
        {
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            client.Headers[HttpRequestHeader.ContentType] = "application/json";
            // The operation replies with a JSON-encoded string, so deserializing removes the outer
            // quotes and escapes, giving back for example {"accepted":[...]}.
            return JsonConvert.DeserializeObject<string>(client.UploadString(Service + operation, json));
        }

        static string Setting(string key)
        {
            return WebConfig.Descendants("add").Single(add => (string)add.Attribute("key") == key)
                .Attribute("value").Value;
        }

        static int LastLogId()
        {
            // COALESCE turns an empty table into 0, so every row then counts as new; the bound id
            // is unused by this SQL.
            return Convert.ToInt32(Query("SELECT COALESCE(MAX(Id), 0) FROM ServiceLog", 0)[0][0]);
        }

        static List<string[]> LogRowsAfter(int id)
        {
            return Query("SELECT RequestUri, RequestMessage, ResMessage FROM ServiceLog WHERE Id > @id ORDER BY Id", id);
        }

        static List<string[]> Query(string sql, int id)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@id", id);
                List<string[]> rows = new List<string[]>();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(Enumerable.Range(0, reader.FieldCount)
                            .Select(i => reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i))).ToArray());
                    }
                }
                return rows;
            }
        }
    }
}
