/*
 * Stands in for the web server, so tests can run code that needs HttpContext.Current, a page
 * lifecycle or an uploaded file. The static constructor records the application's virtual and
 * physical paths in the AppDomain before any context is built. Start wraps a new WebHost in an
 * HttpContext and makes it current; RunPage and Written then work on that current context, so
 * Start must be called first. Request data comes from fields fixed at construction, and the whole
 * body counts as preloaded. Bytes the response sends are appended to Output, while status and
 * headers are dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Tests.Utility
{
    /// <summary>
    /// A request as a web server hands it to ASP.NET (path, query, verb, headers, body) for an
    /// application at /app in the temp folder; what is sent back is kept in Output. Start() makes it
    /// HttpContext.Current; RunPage() runs a page for it.
    /// </summary>
    internal sealed class WebHost : HttpWorkerRequest
    {
        private readonly string path, query, verb;
        private readonly byte[] body;
        /// <summary>
        /// Header names match regardless of case, so a header given in any casing is found.
        /// </summary>
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Collects response bytes across flushes and is never reset, so Written returns everything
        /// sent so far.
        /// </summary>
        public readonly MemoryStream Output = new MemoryStream();

        static WebHost()
        {
            // What an ASP.NET host tells the runtime about the application.
            AppDomain.CurrentDomain.SetData(".appVPath", "/app");
            // The physical path is the temp folder, the same one GetAppPathTranslated and MapPath
            // use.
            AppDomain.CurrentDomain.SetData(".appPath", Path.GetTempPath());
        }

        public WebHost(string path, string query = "", string verb = "GET", byte[] body = null, params string[] headerPairs)
        {
            this.path = path;
            this.query = query;
            this.verb = verb;
            // A null body becomes empty, so GetPreloadedEntityBody never returns null and
            // Content-Length is always set.
            this.body = body ?? new byte[0];
            // Pairs are read two at a time, and a trailing name without a value is skipped; for
            // example, A, 1, B sets only A.
            for (int i = 0; i + 1 < headerPairs.Length; i += 2) headers[headerPairs[i]] = headerPairs[i + 1];
            // This is set last, so it replaces any Content-Length given in the pairs.
            headers["Content-Length"] = this.body.Length.ToString();
        }

        public static HttpContext Start(string path, string query = "", string verb = "GET", byte[] body = null, params string[] headerPairs)
        {
            // The new context becomes current and is also returned for direct use.
            return HttpContext.Current = new HttpContext(new WebHost(path, query, verb, body, headerPairs));
        }

        /// <summary>Runs a page for the current request; onLoad is its Load step.</summary>
        public static void RunPage(Action<Page> onLoad)
        {
            ((IHttpHandler)new ActionPage { OnLoadAction = onLoad }).ProcessRequest(HttpContext.Current);
        }

        /// <summary>
        /// A page without markup whose Load step calls the supplied action after the base Load, so
        /// the action sees a page whose earlier lifecycle steps have already run.
        /// </summary>
        private class ActionPage : Page
        {
            public Action<Page> OnLoadAction;

            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);
                OnLoadAction(this);
            }
        }

        /// <summary>A multipart/form-data body holding one file field.</summary>
        public static HttpContext StartUpload(string field, string fileName, byte[] content)
        {
            // The GUID makes a boundary that is unlikely to appear inside the file content.
            string boundary = "----b" + Guid.NewGuid().ToString("N");
            MemoryStream ms = new MemoryStream();
            // The part header ends with a blank line, and the raw file bytes follow it. The tail's
            // leading CRLF ends the content, and the two trailing hyphens close the body.
            byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName
                + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            ms.Write(head, 0, head.Length);
            ms.Write(content, 0, content.Length);
            ms.Write(tail, 0, tail.Length);
            // The boundary in Content-Type must match the one written into the body, or ASP.NET
            // finds no file part.
            return Start("/app/upload.aspx", "", "POST", ms.ToArray(), "Content-Type", "multipart/form-data; boundary=" + boundary);
        }

        public override string GetUriPath() { return path; }
        public override string GetQueryString() { return query; }
        /// <summary>
        /// A question mark is added only when there is a query.
        /// </summary>
        public override string GetRawUrl() { return query.Length == 0 ? path : path + "?" + query; }
        public override string GetHttpVerbName() { return verb; }
        public override string GetHttpVersion() { return "HTTP/1.0"; }
        public override string GetRemoteAddress() { return "127.0.0.1"; }
        public override int GetRemotePort() { return 50000; }
        public override string GetLocalAddress() { return "127.0.0.1"; }
        public override int GetLocalPort() { return 80; }
        public override string GetServerName() { return "localhost"; }
        public override string GetAppPath() { return "/app"; }
        public override string GetAppPathTranslated() { return Path.GetTempPath(); }
        public override string GetFilePath() { return path; }
        public override string GetPathInfo() { return ""; }

        public override string MapPath(string virtualPath)
        {
            // Strips the /app prefix and any leading slashes, then joins the rest to the temp
            // folder; for example, /app/upload.aspx maps to upload.aspx in the temp folder.
            return Path.Combine(Path.GetTempPath(), virtualPath.Substring(virtualPath.StartsWith("/app") ? 4 : 0).TrimStart('/'));
        }

        public override string GetKnownRequestHeader(int index)
        {
            string v;
            // Known headers are looked up by their standard name, so a pair given as Content-Type
            // is found through its index.
            return headers.TryGetValue(GetKnownRequestHeaderName(index), out v) ? v : null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string v;
            return headers.TryGetValue(name, out v) ? v : null;
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> list = new List<string[]>();
            foreach (KeyValuePair<string, string> h in headers)
            {
                // Only headers without a known index are listed here, because known ones are
                // served through GetKnownRequestHeader.
                if (GetKnownRequestHeaderIndex(h.Key) < 0) list.Add(new[] { h.Key, h.Value });
            }
            return list.ToArray();
        }

        public override string GetServerVariable(string name)
        {
            // Only HTTP_ names are answered, and they are turned back into header names:
            // HTTP_USER_AGENT looks up USER-AGENT, which the case-insensitive dictionary matches
            // to User-Agent.
            return name.StartsWith("HTTP_") ? GetUnknownRequestHeader(name.Substring(5).Replace('_', '-')) : null;
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        /// <summary>
        /// The whole body is preloaded, so ReadEntityBody has nothing more to give and returns 0.
        /// </summary>
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
        public override void SendStatus(int statusCode, string statusDescription) { }
        public override void SendKnownResponseHeader(int index, string value) { }
        public override void SendUnknownResponseHeader(string name, string value) { }
        /// <summary>
        /// Only bytes sent from memory are captured; responses sent from a file are dropped.
        /// </summary>
        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length) { }
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { }

        /// <summary>Everything the response wrote so far, decoded with its content encoding.</summary>
        public static string Written()
        {
            HttpResponse r = HttpContext.Current.Response;
            // Flush pushes buffered output through SendResponseFromMemory into Output before it is
            // read.
            r.Flush();
            // The context, used as an IServiceProvider, returns the worker request it was built
            // with, which is the WebHost that Start created.
            WebHost host = (WebHost)((IServiceProvider)HttpContext.Current).GetService(typeof(HttpWorkerRequest));
            // Decodes with the response's content encoding, the same one it used to turn text into
            // bytes.
            return r.ContentEncoding.GetString(host.Output.ToArray());
        }
    }
}
