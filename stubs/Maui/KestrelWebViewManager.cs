// Stands in for the platform web view behind .NET MAUI's BlazorWebView: the page is served over Kestrel on 127.0.0.1 to any
// browser, and Blazor's IPC travels over a WebSocket. A short script injected into the host page defines
// window.external.sendMessage / receiveMessage, which blazor.webview.js uses.
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading.Channels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging;

namespace Microsoft.AspNetCore.Components.WebView.Maui
{
    /// <summary>
    /// Unlike the platform web view managers of MAUI, which render into an embedded web view
    /// control, this one has no control of its own: it serves the host page and assets over HTTP on
    /// loopback at the base URI's port, and nothing answers until Start has run.
    /// </summary>
    internal sealed class KestrelWebViewManager : WebViewManager
    {
        private const string IpcPath = "/_webview_ipc";

        private const string IpcScript = """
            <script>
            (function () {
                var socket = new WebSocket('ws://' + location.host + '/_webview_ipc');
                var pending = [], receivers = [];
                socket.onopen = function () { pending.forEach(function (m) { socket.send(m); }); pending = null; };
                socket.onmessage = function (e) { receivers.forEach(function (r) { r(e.data); }); };
                window.external = {
                    sendMessage: function (message) { if (pending) pending.push(message); else socket.send(message); },
                    receiveMessage: function (receiver) { receivers.push(receiver); }
                };
            })();
            </script>
            """;

        private readonly Uri _appBaseUri;
        private readonly WebApplication _web;
        private readonly Channel<(WebSocket? Page, string Message)> _outgoing =
            Channel.CreateUnbounded<(WebSocket?, string)>(new UnboundedChannelOptions { SingleReader = true });

        // The page that sent AttachPage last owns the session.
        private volatile WebSocket? _page;

        public KestrelWebViewManager(IServiceProvider services, Uri appBaseUri, IFileProvider fileProvider, string hostPageRelativePath)
            : base(services, Dispatcher.CreateDefault(), appBaseUri, fileProvider, new JSComponentConfigurationStore(), hostPageRelativePath)
        {
            _appBaseUri = appBaseUri;
            var builder = WebApplication.CreateEmptyBuilder(new WebApplicationOptions());
            builder.WebHost.UseKestrelCore().ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, appBaseUri.Port));
            builder.Logging.AddConsole().SetMinimumLevel(LogLevel.Warning);
            _web = builder.Build();
            _web.UseWebSockets();
            _web.Run(HandleRequestAsync);
            _ = SendLoopAsync();
        }

        public void Start() => _web.StartAsync().GetAwaiter().GetResult();

        // The web view is a browser on this machine: the address to open in it.
        protected override void NavigateCore(Uri absoluteUri) => Console.WriteLine($"Kiosk: {absoluteUri}");

        /// <summary>
        /// A platform manager posts the message into its one web view; here it is only queued,
        /// tagged with the page that owns the session at this moment, and a message queued before
        /// any page has attached is skipped by the send loop.
        /// </summary>
        protected override void SendMessage(string message) => _outgoing.Writer.TryWrite((_page, message));

        protected override async ValueTask DisposeAsyncCore()
        {
            await base.DisposeAsyncCore();
            _outgoing.Writer.TryComplete();
            await _web.StopAsync();
            await _web.DisposeAsync();
        }

        private async Task HandleRequestAsync(HttpContext context)
        {
            var path = context.Request.Path.Value ?? "/";
            if (path == IpcPath && context.WebSockets.IsWebSocketRequest)
            {
                var source = new Uri(context.Request.Headers.Origin.ToString() is { Length: > 0 } origin ? origin + "/" : _appBaseUri.ToString());
                await ReceiveAsync(await context.WebSockets.AcceptWebSocketAsync(), source);
                return;
            }

            var uri = new Uri(_appBaseUri, path + context.Request.QueryString).ToString();
            if (!TryGetResponseContent(uri, !Path.HasExtension(path), out var statusCode, out _, out var content, out var headers))
            {
                context.Response.StatusCode = StatusCodes.Status404NotFound;
                return;
            }

            context.Response.StatusCode = statusCode;
            foreach (var (name, value) in headers)
            {
                if (!name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) context.Response.Headers[name] = value;
            }

            await using (content)
            {
                if (context.Response.ContentType?.StartsWith("text/html", StringComparison.OrdinalIgnoreCase) != true)
                {
                    await content.CopyToAsync(context.Response.Body);
                    return;
                }

                var html = await new StreamReader(content).ReadToEndAsync();
                var headEnd = html.IndexOf("</head>", StringComparison.OrdinalIgnoreCase);
                html = headEnd < 0 ? IpcScript + html : html.Insert(headEnd, IpcScript);
                await context.Response.WriteAsync(html);
            }
        }

        private async Task ReceiveAsync(WebSocket socket, Uri source)
        {
            var buffer = new byte[16 * 1024];
            using var message = new MemoryStream();
            while (true)
            {
                WebSocketReceiveResult result;
                try
                {
                    result = await socket.ReceiveAsync(buffer, _web.Lifetime.ApplicationStopping);
                }
                catch (Exception e) when (e is WebSocketException or OperationCanceledException)
                {
                    return;
                }

                if (result.MessageType == WebSocketMessageType.Close) return;
                message.Write(buffer, 0, result.Count);
                if (!result.EndOfMessage) continue;

                var text = Encoding.UTF8.GetString(message.GetBuffer(), 0, (int)message.Length);
                message.SetLength(0);
                if (text.StartsWith("__bwv:[\"AttachPage\"", StringComparison.Ordinal)) _page = socket;
                MessageReceived(source, text);
            }
        }

        // One sender: messages go out in the order Blazor sent them, each to the page that owned the session then.
        private async Task SendLoopAsync()
        {
            await foreach (var (page, message) in _outgoing.Reader.ReadAllAsync())
            {
                if (page?.State != WebSocketState.Open) continue;
                try
                {
                    await page.SendAsync(Encoding.UTF8.GetBytes(message), WebSocketMessageType.Text, true, CancellationToken.None);
                }
                catch (WebSocketException)
                {
                }
            }
        }
    }
}
