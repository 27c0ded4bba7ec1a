using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using WelteVel;
using WelteVel.Models;
using WelteVel.Services;
using WelteVel.States.Global;
using WelteVel.States.Product;
using WelteVel.States.ShoppingCart;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelteVel.Tests;

/// <summary>
/// xUnit creates one Kiosk for every class in this collection and runs InitializeAsync once, before
/// the first test.
/// </summary>
[CollectionDefinition(nameof(Kiosk))]
public class KioskCollection : ICollectionFixture<Kiosk>;

// One run: the backend stand-in in process on free loopback ports, the app's settings pointed at it, a temporary
// app-data folder, and the kiosk set up for branch 1 with its menu loaded (as Reload Menu leaves it).
public sealed class Kiosk : IAsyncLifetime
{
    /// <summary>
    /// The Sdk device prints both tickets. The Api device prints only the kitchen ticket.
    /// </summary>
    public const string Sdk = "9f6c1a2e-0000-4000-8000-000000000001", Api = "9f6c1a2e-0000-4000-8000-000000000002";
    public const string Passcode = "1234";
    /// <summary>
    /// This is created when the type first loads and removed in DisposeAsync.
    /// </summary>
    public static readonly string AppData = Directory.CreateTempSubdirectory("weltevel-tests-").FullName;

    public async Task InitializeAsync()
    {
        // The same ports go to the backend as arguments and to the app as environment variables,
        // so both sides agree.
        int order = FreePort(), wallet = FreePort(), cdn = FreePort();
        // These must be set before Start builds the app, which reads them.
        Environment.SetEnvironmentVariable("MAUI_APP_DATA", AppData);
        Environment.SetEnvironmentVariable("SaleOrderApiBaseUrl", $"http://127.0.0.1:{order}");
        Environment.SetEnvironmentVariable("GiftCardApiBaseUrl", $"http://127.0.0.1:{wallet}");
        Environment.SetEnvironmentVariable("ImageCdnBaseUrl", $"http://127.0.0.1:{cdn}");
        string[] args = ["--OrderPort", $"{order}", "--WalletPort", $"{wallet}", "--CdnPort", $"{cdn}", "--Logging:LogLevel:Default", "Warning"];
        var backend = Assembly.Load("Backend").EntryPoint!;
        // Invoke blocks while the backend runs; a background thread lets the test process exit
        // anyway.
        new Thread(() => backend.Invoke(null, [args])) { IsBackground = true }.Start();
        using var http = new HttpClient();
        // The loop polls every 100 ms, 300 times, which is about 30 s.
        for (var i = 0; !(await Try(() => http.GetAsync($"http://127.0.0.1:{order}/demo/api/v1/clients/branches"))); i++)
        {
            if (i == 300) throw new TimeoutException("the backend stand-in did not start");
            await Task.Delay(100);
        }

        // The menu is fetched once here, so every later Start finds it stored.
        await (await Start()).Get<MenuStorageService>().Fetch();
        BunitContext.DefaultWaitTimeout = TimeSpan.FromSeconds(15);
    }

    public Task DisposeAsync()
    {
        Directory.Delete(AppData, true);
        return Task.CompletedTask;
    }

    // The kiosk as it starts with a stored setting: MauiProgram's services, then the state MainLayout loads.
    public static async Task<IServiceProvider> Start(string device = Sdk)
    {
        // The setting is written before CreateMauiApp, because InitState reads it back.
        await new GlobalSettingStore().Set(new GlobalSettingModel { CurrentTenant = "demo", CurrentBranch = "1", CurrentDevice = device });
        // Each call builds a new app, so every test gets fresh states.
        var app = MauiProgram.CreateMauiApp().Services.CreateScope().ServiceProvider;
        await app.Get<GlobalStateAction>().InitState();
        // Product and cart state load together, after the global state they depend on.
        await Task.WhenAll(app.Get<ProductStateAction>().InitState(), app.Get<ShoppingCartStateAction>().InitState());
        return app;
    }

    // bUnit with the app's services behind its own (navigation, JS interop in loose mode).
    public static BunitContext Ui(IServiceProvider app)
    {
        var ui = new BunitContext();
        // In loose mode, JS calls that were not set up return defaults instead of throwing.
        ui.JSInterop.Mode = JSRuntimeMode.Loose;
        // bUnit provides its own navigation and JS; everything else comes from the app.
        ui.Services.AddFallbackServiceProvider(app);
        return ui;
    }

    public static Task<OrderDto> PlaceOrder(IServiceProvider app, params int[] productIds) =>
        app.Get<ISaleOrderApi>().PlaceOrder(new ClientCreatedOrderRequestDto
        {
            BranchId = 1, KioskDeviceId = Guid.Parse(Sdk), CustomerInfo = new() { FirstName = "Test", Phone = "" }, // as Checkout sends it
            OrderItems = productIds.Select(id => new ClientCreatedOrderItemDto { ProductId = id, Quantity = 1 }).ToList()
        });

    private static int FreePort()
    {
        // Port 0 lets the OS pick a free port, which is released when the listener is disposed.
        using var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    private static async Task<bool> Try(Func<Task<HttpResponseMessage>> get)
    {
        // A refused connection counts as not started; any other exception propagates.
        try { return (await get()).IsSuccessStatusCode; } catch (HttpRequestException) { return false; }
    }
}

// A network printer on 127.0.0.1:9100 (the port PrintHelper uses): each connection is one ESC/POS job.
public sealed class Printer : IDisposable
{
    /// <summary>
    /// The port is fixed, so only one Printer can exist at a time; a second one fails in Start.
    /// </summary>
    private readonly TcpListener _listener = new(IPAddress.Loopback, 9100);
    private readonly ConcurrentQueue<string> _jobs = new();

    public Printer()
    {
        _listener.Start();
        _ = Task.Run(async () =>
        {
            try
            {
                // The loop ends when Dispose stops the listener and the accept throws.
                while (true)
                {
                    using var client = await _listener.AcceptTcpClientAsync();
                    using var job = new MemoryStream();
                    // A job ends when the app closes its connection.
                    await client.GetStream().CopyToAsync(job);
                    _jobs.Enqueue(Encoding.UTF8.GetString(job.ToArray()));
                }
            }
            catch (Exception e) when (e is SocketException or ObjectDisposedException) { }
        });
    }

    public async Task<string[]> Jobs(int count)
    {
        // This waits at most 150 × 100 ms = 15 s.
        for (var i = 0; _jobs.Count < count && i < 150; i++) await Task.Delay(100);
        // The extra 200 ms lets an unexpected extra job arrive and fail the count.
        await Task.Delay(200); // and no more
        Assert.Equal(count, _jobs.Count);
        return _jobs.ToArray();
    }

    public void Dispose() => _listener.Stop();
}

public static class Ext
{
    public static T Get<T>(this IServiceProvider app) where T : notnull => app.GetRequiredService<T>();

    /// <summary>
    /// Each call renders a new Main at the given address.
    /// </summary>
    public static IRenderedComponent<Main> Show(this BunitContext ui, string url)
    {
        ui.Nav().NavigateTo(url);
        return ui.Render<Main>();
    }

    public static NavigationManager Nav(this BunitContext ui) => ui.Services.GetRequiredService<NavigationManager>();

    // a click on the element (the one whose text contains `text`), awaited to the end of its handler; found and
    // clicked on the renderer's thread, so that no render comes in between
    public static Task Tap(this IRenderedComponent<Main> cut, string selector, string? text = null) => cut.InvokeAsync(() =>
        (text == null ? cut.Find(selector) : cut.FindAll(selector).Single(e => e.TextContent.Contains(text))).ClickAsync(new()));

    public static Task Tap(this IRenderedComponent<Main> cut, string selector, int index) =>
        cut.InvokeAsync(() => cut.FindAll(selector)[index].ClickAsync(new()));

    /// <summary>
    /// This raises the change event, not input.
    /// </summary>
    public static Task Type(this IRenderedComponent<Main> cut, string selector, string value) =>
        cut.InvokeAsync(() => cut.Find(selector).ChangeAsync(new ChangeEventArgs { Value = value }));

    // the message of the notification modal on screen
    public static string? Notice(this IRenderedComponent<Main> cut) => cut.FindAll(".notification-message").SingleOrDefault()?.TextContent;
}
