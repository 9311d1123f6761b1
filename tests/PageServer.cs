/*
 * Lets tests run WebPageCheck against a real HTTP response. The constructor starts an HttpListener
 * and a background thread that answers every request with the same HTML. Load bundles serving,
 * loading and shutdown into one call. Dispose closes the listener, which makes the waiting
 * GetContext call throw and so ends the thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SEOConsultant.Tests
{
    /// <summary>
    /// Serves one HTML page from 127.0.0.1 on a free port, after an optional wait, with the header
    /// X-Test: served.
    /// </summary>
    sealed class PageServer : IDisposable
    {
        /// <summary>
        /// Holds words inside style, script and a comment so tests can check they are not counted,
        /// a list item whose two words are split by a line break, a repeated href and a link
        /// without one.
        /// </summary>
        public const string WidgetPage = @"<html><head><title>Widget Shop</title>
<meta name=""description"" content=""Widgets for sale"">
<style>.stylekeyword { color: red }</style><script>var scriptkeyword = 1;</script></head>
<body><!-- commentkeyword --><h1>Main heading</h1><h2>First sub</h2><h2>Second sub</h2>
<p>Blue widgets are the best widgets about town.</p>
<ul><li>one
widget</li></ul><ul><li>two</li></ul><ol><li>three</li></ol>
<a href=""/a"">First link</a><a href=""/a"">Again</a><a>No href</a>
<img src=""w.png"" alt=""A widget""><img src=""x.png"">
</body></html>";

        private readonly HttpListener listener = new HttpListener();
        public Uri Address { get; private set; }

        public PageServer(string html, int waitMilliseconds = 0)
        {
            // Binding to port 0 lets the system pick a free port, which is read back and released
            // so the HttpListener can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with a slash.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Address = new Uri("http://127.0.0.1:" + port + "/page.html");
            // IsBackground keeps this thread from holding the test process open.
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    // GetContext throws once the listener is closed, and returning here is what
                    // stops the loop.
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    // The optional wait delays every response, which gives LoadTime a known lower
                    // bound.
                    Thread.Sleep(waitMilliseconds);
                    byte[] bytes = Encoding.UTF8.GetBytes(html);
                    // The UTF-8 bytes above match the charset declared here.
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.AddHeader("X-Test", "served");
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Serves html and runs LoadPage on it, as the window does.
        /// </summary>
        public static WebPageCheck Load(string html, int waitMilliseconds = 0)
        {
            // The server is disposed once LoadPage returns, so the returned object carries only
            // what was already collected.
            using (PageServer server = new PageServer(html, waitMilliseconds))
            {
                WebPageCheck wpc = new WebPageCheck();
                wpc.CurrentUri = server.Address;
                wpc.LoadPage();
                return wpc;
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
