// Stand-in for the web server of the product's web services (IIS on the product's server): serves a web
// root (the .asmx services of stubs/BurnersWeb) with Mono's ASP.NET runtime over an HttpListener, as
// xsp4 does. Debian's mono-xsp4 4.2 does not start under Mono 6.8: it needs Mono.Security.Protocol.Tls,
// which Mono 6.8's Mono.Security no longer has.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Burners.Web.Host
{
    /// <summary>
    /// Hosts an ASP.NET application from a folder: Main reads the --port and --root pairs, creates
    /// the application's domain through ApplicationHost, and runs a Listener there, which accepts
    /// HttpListener requests without end and hands each to HttpRuntime on a pool thread, wrapped in
    /// a WorkerRequest. The WorkerRequest passes the request's URL, headers and body on to ASP.NET,
    /// and holds the whole response in memory until EndOfRequest sends it with its length.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Burners.Web.Host.exe [--port 80] [--root &lt;web root&gt;]: the exe lies in the web root's bin/.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 80;
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
                else if (args[i] == "--root")
                    root = args[i + 1];
            }
            root = Path.GetFullPath(root).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;

            Listener listener = (Listener)ApplicationHost.CreateApplicationHost(typeof(Listener), "/", root);
            Console.WriteLine("Serving {0} on http://*:{1}/", root, port);
            listener.Run(port, root);
            return 0;
        }
    }

    /// <summary>
    /// Lives in the application's domain and hands every request to the ASP.NET runtime.
    /// </summary>
    public class Listener : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Run(int port, string root)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://*:{0}/", port));
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(state => HttpRuntime.ProcessRequest(new WorkerRequest(context, root)));
            }
        }
    }

    /// <summary>
    /// One request: read from the HttpListener's request, the answer buffered and sent at its end.
    /// </summary>
    public class WorkerRequest : HttpWorkerRequest
    {
        private readonly HttpListenerContext _context;
        private readonly string _root;
        private readonly MemoryStream _body = new MemoryStream();

        public WorkerRequest(HttpListenerContext context, string root)
        {
            _context = context;
            _root = root;
        }

        public override string GetUriPath() { return _context.Request.Url.AbsolutePath; }
        public override string GetQueryString() { return _context.Request.Url.Query.TrimStart('?'); }
        public override string GetRawUrl() { return _context.Request.RawUrl; }
        public override string GetHttpVerbName() { return _context.Request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + _context.Request.ProtocolVersion; }
        public override string GetRemoteAddress() { return _context.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return _context.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return _context.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return _context.Request.LocalEndPoint.Port; }
        public override string GetAppPath() { return "/"; }
        public override string GetAppPathTranslated() { return _root; }
        public override string GetFilePath() { return GetUriPath(); }
        public override string GetFilePathTranslated() { return MapPath(GetUriPath()); }
        public override string GetPathInfo() { return string.Empty; }

        public override string MapPath(string virtualPath)
        {
            return Path.Combine(_root, (virtualPath ?? string.Empty).TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int index)
        {
            return _context.Request.Headers[GetKnownRequestHeaderName(index)];
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return _context.Request.Headers[name];
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            var headers = new System.Collections.Generic.List<string[]>();
            foreach (string name in _context.Request.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(name) < 0)
                    headers.Add(new string[] { name, _context.Request.Headers[name] });
            return headers.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return null; }
        public override bool IsEntireEntityBodyIsPreloaded() { return false; }
        public override int GetTotalEntityBodyLength() { return (int)_context.Request.ContentLength64; }

        public override int ReadEntityBody(byte[] buffer, int size)
        {
            return _context.Request.InputStream.Read(buffer, 0, size);
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            _context.Response.StatusCode = statusCode;
            _context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            switch (index)
            {
                // ASP.NET's Content-Length, Transfer-Encoding and Connection headers are dropped
                // here; the length sent is the buffered body's, set in EndOfRequest.
                case HeaderContentLength:
                case HeaderTransferEncoding:
                case HeaderConnection:
                    break;
                case HeaderContentType:
                    _context.Response.ContentType = value;
                    break;
                default:
                    _context.Response.Headers[GetKnownResponseHeaderName(index)] = value;
                    break;
            }
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            _context.Response.Headers[name] = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            _body.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
                SendResponseFromFile(file.SafeFileHandle.DangerousGetHandle(), offset, length);
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (FileStream file = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
            {
                file.Position = offset;
                byte[] buffer = new byte[length];
                int read = file.Read(buffer, 0, buffer.Length);
                _body.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Nothing is sent here, so unlike IIS, which sends flushed output to the client at once, a
        /// response reaches the client only at EndOfRequest.
        /// </summary>
        public override void FlushResponse(bool finalFlush)
        {
        }

        public override void EndOfRequest()
        {
            try
            {
                _context.Response.ContentLength64 = _body.Length;
                _body.WriteTo(_context.Response.OutputStream);
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is HttpListenerException)
            {
                // The client hung up (its response is gone): nothing to send, the server goes on.
            }
            finally
            {
                _context.Response.Close();
            }
        }
    }
}
