using System.Net;
using System.Net.Sockets;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using Volo.Abp;
using WelteVel.Helpers;
using WelteVel.States.Global;
using WelteVel.States.Product;

namespace WelteVel.Tests;

[Collection(nameof(Kiosk))]
public class KioskSettingTests
{
    /// <summary>
    /// The passcode is set before the first render, so the page opens authorized.
    /// </summary>
    private static async Task<(IServiceProvider App, BunitContext Ui, IRenderedComponent<Main> Cut)> Open(string url = "/kiosk-setting")
    {
        var app = await Kiosk.Start();
        app.Get<GlobalStateAction>().SetPassCode(Kiosk.Passcode);
        var ui = Kiosk.Ui(app);
        var cut = ui.Show(url);
        Settled(cut);
        return (app, ui, cut);
    }

    // the page has loaded the branch's pickup setting (its loading overlay is gone)
    private static void Settled(IRenderedComponent<Main> cut) => cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".loading-overlay")));

    [Fact] // Reload Menu → MenuStorageService.Fetch → SQLite and image files → ProductState, images as data URLs
    public async Task Reload_menu_stores_the_menu_and_its_images_and_loads_them_into_the_product_state()
    {
        var (app, ui, cut) = await Open();
        await using var _ = ui;
        var images = Path.Combine(Kiosk.AppData, "product_images");
        // Emptying the folder means Reload Menu must write every image again.
        foreach (var file in Directory.GetFiles(images)) File.Delete(file);
        // Clearing the categories proves the state is reloaded from storage.
        app.Get<ProductState>().Categories = [];

        await cut.Tap(".item-menu", "Reload Menu");

        // There are 13 files: 5 category avatars and 8 product images.
        Assert.Equal(5 + 8, Directory.GetFiles(images).Length); // 5 category avatars, 8 products with an image
        var categories = app.Get<ProductState>().Categories;
        Assert.Equal(["Noodle Soups", "Appetizers", "Drinks", "Desserts", "Seasonal"], categories.Select(c => c.Name));
        var cdn = Path.Combine(AppContext.BaseDirectory, "cdn", "images");
        Assert.Equal("data:image/png;base64," + Convert.ToBase64String(File.ReadAllBytes(Path.Combine(cdn, "categories", "noodle-soups.png"))), categories[0].Avatar);
        var pho = categories[0].Products;
        Assert.Equal("data:image/png;base64," + Convert.ToBase64String(File.ReadAllBytes(Path.Combine(cdn, "products", "pho.png"))), pho[0].Images.Single());
        // A product without an image gets an empty list, not a placeholder.
        Assert.Empty(pho[1].Images);
        Assert.Equal([(1, "Broth", 3, true), (2, "Extras", 3, false)],
            app.Get<ProductState>().ModifierGroups.Select(g => (g.Id, g.Name, g.Modifiers.Count, g.IsRequired)));

        // an image the CDN fails: the error is shown, the stored images stay, and so does the menu that points at them
        ImageUrlHelper.CdnBaseUrl += "/gone";
        await cut.Tap(".item-menu", "Reload Menu");
        Assert.Equal("Error", cut.Find(".notification-modal .modal-title").TextContent);
        // A failed reload leaves the 13 stored files in place.
        Assert.Equal(5 + 8, Directory.GetFiles(images).Length);
        Assert.StartsWith("data:image/png;base64,", app.Get<ProductState>().Categories[0].Avatar);
    }

    [Fact] // Test Printer: every printer of the branch's setting gets a test page; an unreachable one is reported
    public async Task Test_printer_reports_success_or_the_printer_that_failed()
    {
        var (_, ui, cut) = await Open();
        await using var _ = ui;
        // Once this printer is disposed, port 9100 refuses, which the next test page needs.
        using (var printer = new Printer())
        {
            await cut.Tap(".item-menu", "Test Printer");
            Assert.Equal("Success", cut.Find(".notification-modal .modal-title").TextContent);
            Assert.Contains("Connected printer successfully", (await printer.Jobs(1))[0]);
        }

        await cut.Tap(".notification-modal .btn-primary");
        await cut.Tap(".item-menu", "Test Printer");
        Assert.Equal("Error", cut.Find(".notification-modal .modal-title").TextContent);
        // The error is a JSON array of messages, each starting with the printer's address.
        Assert.StartsWith("[\"[127.0.0.1]: ", cut.Notice());

        // a printer that is on the network and doesn't answer (its queue full): reported after the 5 s that
        // PrintAsync allows, not after the system's connect timeout of minutes
        await cut.Tap(".notification-modal .btn-primary");
        // This socket is bound with backlog 0 and never accepts. The three connections below fill
        // its queue, so the next connect hangs instead of being refused.
        using var deaf = new Socket(SocketType.Stream, ProtocolType.Tcp);
        deaf.Bind(new IPEndPoint(IPAddress.Loopback, 9100));
        deaf.Listen(0);
        var queued = Enumerable.Range(0, 3).Select(_ => new Socket(SocketType.Stream, ProtocolType.Tcp)).ToList();
        queued.ForEach(q => q.ConnectAsync(IPAddress.Loopback, 9100));
        // The 30 s bound only stops the test; the 5 s limit is what the notice depends on.
        await cut.Tap(".item-menu", "Test Printer").WaitAsync(TimeSpan.FromSeconds(30));
        Assert.StartsWith("[\"[127.0.0.1]: ", cut.Notice());
        queued.ForEach(q => q.Dispose());
    }

    [Fact] // Reset Setting → setup again; back with confirm → passcode cleared; without passcode: not authorized
    public async Task Reset_setting_and_back_home()
    {
        var (app, ui, cut) = await Open();
        await using var _ = ui;
        var nav = ui.Nav();
        // Going back and confirming clears the passcode and returns to the home page.
        await cut.Tap(".heading-back");
        await cut.Tap(".modal .btn-primary");
        Assert.Equal("", app.Get<GlobalState>().PassCode);
        Assert.Equal(nav.BaseUri, nav.Uri);

        nav.NavigateTo("/kiosk-setting");
        Assert.Equal("Not Authorize", cut.Find("#kiosk-setting-page .action-text").TextContent);
        app.Get<GlobalStateAction>().SetPassCode(Kiosk.Passcode);
        // Leaving and coming back makes the page check the passcode again.
        nav.NavigateTo("/");
        nav.NavigateTo("/kiosk-setting");
        Settled(cut);
        await cut.Tap(".item-menu", "Reset Setting");
        await cut.Tap(".modal .btn-primary");
        // Reset clears both the state and the stored setting and shows setup.
        Assert.False(app.Get<GlobalState>().HasGlobalSettings);
        Assert.Null((await new GlobalSettingStore().Get()).CurrentTenant);
        Assert.Single(cut.FindAll("#kiosk-setup"));
    }

    [Fact] // PrintHelper: each item goes to its product's printers, else its category's, else the default ones
    public async Task Tickets_go_to_the_printers_of_the_product_else_the_category_else_the_default()
    {
        var app = await Kiosk.Start();
        // Pho (category 1): its category's printer; Spring Rolls (2): its own, though its category has none;
        // Iced Coffee (3): no product or category entry, so the default printers, here none
        var order = await Kiosk.PlaceOrder(app, 101, 201, 301);
        // Kitchen and customer use the same maps. Category 2's empty list does not stop product
        // 201's own entry. No default printers are set, so Iced Coffee goes nowhere.
        Dictionary<int, List<string>> byProduct = new() { [201] = ["127.0.0.1"] }, byCategory = new() { [1] = ["127.0.0.1"], [2] = [] };
        var setting = new PrinterSettingModel
        {
            ProductKitchenPrinterIps = byProduct, CategoryKitchenPrinterIps = byCategory,
            ProductCustomerPrinterIps = byProduct, CategoryCustomerPrinterIps = byCategory
        };

        using (var printer = new Printer())
        {
            // The helpers return the print tasks; awaiting them all lets each job finish.
            await Task.WhenAll(await PrintHelper.GetListTaskKitchenPrinter(order, setting));
            await Task.WhenAll(await PrintHelper.GetListTaskCustomerPrinter(order, setting));
            // Pho and Spring Rolls share one address, so each ticket type is a single job that
            // holds both.
            var jobs = await printer.Jobs(2);
            Assert.All(jobs, job => Assert.Contains("Pho (Regular)", job));
            Assert.All(jobs, job => Assert.Contains("Spring Rolls", job));
            Assert.All(jobs, job => Assert.DoesNotContain("Iced Coffee", job));
            Assert.Contains("KIOSK ORDER", jobs[0]);
            Assert.Contains("Subtotal:", jobs[1]);
        }

        // The listener has stopped, so the same print now fails with a UserFriendlyException.
        var failure = await Assert.ThrowsAsync<UserFriendlyException>(async () => await Task.WhenAll(await PrintHelper.GetListTaskKitchenPrinter(order, setting)));
        Assert.StartsWith("Printer issue: [127.0.0.1]: ", failure.Message);
    }
}
