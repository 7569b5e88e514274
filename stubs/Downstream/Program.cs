// Stand-in for the two downstream systems that can't be reached from here: the leads system
// (/UAT/leads/addLeads) and the claim ESB (/ClaimAutoAdjudication/Service1.svc/ClaimSubmit).
// It answers a POST on either path with 200 and the body it received, so a reply shows exactly what
// was forwarded; anything else gets 404. Run under Mono: mono Downstream.exe.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace TelmeVio.Stubs
{
    public static class Program
    {
        static readonly string[] Paths = { "/UAT/leads/addLeads", "/ClaimAutoAdjudication/Service1.svc/ClaimSubmit" };

        public static void Main()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8081/");
            listener.Start();
            Console.WriteLine("Downstream stand-in listening on " + string.Join(" ", listener.Prefixes));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " " + body);
                bool known = request.HttpMethod == "POST" && Array.IndexOf(Paths, request.Url.AbsolutePath) >= 0;
                byte[] reply = Encoding.UTF8.GetBytes(known ? body : "Not found");
                context.Response.StatusCode = known ? 200 : 404;
                context.Response.ContentType = known ? "application/json; charset=utf-8" : "text/plain";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }
    }
}
