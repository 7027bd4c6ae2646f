// Stand-in for a remote ILCD data service (ServiceAPI), which can't be had here: an HTTP server on
// HttpListener that serves the process overviews in a folder of XML files.
//   GET {base}/processes?search=true&name={filter}  a dataSetList of the processes whose name
//                                                   contains the filter, ignoring case
//   GET {base}/processes/{uuid}?view=overview       that process; an unknown uuid answers 404
// Start: mono IlcdServer.exe http://localhost:8081/resource/ data
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Stubs.Ilcd
{
    public class IlcdServer : IDisposable
    {
        static readonly XNamespace Api = "http://www.ilcd-network.org/ILCD/ServiceAPI";
        static readonly XNamespace ProcessNs = "http://www.ilcd-network.org/ILCD/ServiceAPI/Process";

        readonly HttpListener m_listener = new HttpListener();
        readonly string m_folder;

        /// <param name="baseUrl">The service URL, ending in '/'.</param>
        /// <param name="folder">A folder of XML files, each one process overview.</param>
        public IlcdServer(string baseUrl, string folder)
        {
            m_folder = folder;
            m_listener.Prefixes.Add(baseUrl);
        }

        public void Start()
        {
            m_listener.Start();
            m_listener.BeginGetContext(OnRequest, null);
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = m_listener.EndGetContext(result);
                m_listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return; // the listener was closed
            }

            var processes = Directory.GetFiles(m_folder, "*.xml").Select(XElement.Load).ToList();
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            XElement answer = null;

            if (path.EndsWith("/processes") && context.Request.QueryString["search"] == "true")
            {
                var filter = context.Request.QueryString["name"] ?? "";
                var matches = processes.Where(p => ((string)p.Element(Api + "name") ?? "").IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0).ToList();

                answer = new XElement(Api + "dataSetList",
                  new XAttribute(XNamespace.Xmlns + "sapi", Api),
                  new XAttribute(Api + "totalSize", matches.Count),
                  new XAttribute(Api + "startIndex", 0),
                  new XAttribute(Api + "pageSize", matches.Count),
                  matches);
            }
            else if (path.Contains("/processes/"))
            {
                var uuid = path.Substring(path.LastIndexOf('/') + 1);
                answer = processes.FirstOrDefault(p => (string)p.Element(Api + "uuid") == uuid);
            }

            var body = Encoding.UTF8.GetBytes(answer != null ? answer.ToString() : "Not found");
            context.Response.StatusCode = answer != null ? 200 : 404;
            context.Response.ContentType = answer != null ? "application/xml" : "text/plain";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("Usage: IlcdServer.exe <base URL ending in '/'> <folder of process XML files>");
                return;
            }

            using (var server = new IlcdServer(args[0], args[1]))
            {
                server.Start();
                Console.WriteLine("ILCD stand-in serving " + args[1] + " at " + args[0] + "; Enter stops it.");
                Console.ReadLine();
            }
        }
    }
}
