/*
 * Drives the kiosk's order history, order detail and info pages through bUnit, on an app built by
 * Kiosk.Start against the backend that the shared Kiosk fixture runs. It also checks one MAUI
 * animation extension. Orders are placed through ISaleOrderApi before a page is shown, and the
 * passcode is set on GlobalStateAction where a page requires it. Printed receipts and kitchen
 * tickets are caught by a local Printer listener. All tests share the Kiosk collection, and
 * parallel runs are disabled, so they use the same backend and app-data folder one at a time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using WelteVel.Services;
using WelteVel.Shared;
using WelteVel.States.Global;

namespace WelteVel.Tests;

[Collection(nameof(Kiosk))]
public class HistoryInfoTests
{
    [Fact] // pages of 20, the next one loaded when js/infinite-scrolling.js reports the end of the list in view
    public async Task Order_history_loads_the_next_page_when_the_list_end_shows()
    {
        var app = await Kiosk.Start();
        var api = app.Get<ISaleOrderApi>();
        // The total can include orders that other tests placed on the same backend. The loop only
        // tops it up to 25, so with the newest order there are count + 1, at least 26, which is
        // more than one page of 20.
        var count = (await api.SearchOrder(Kiosk.Passcode, new() { BranchId = 1 })).TotalItemCount;
        for (; count < 25; count++) await Kiosk.PlaceOrder(app, 301);
        var newest = await Kiosk.PlaceOrder(app, 302);
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/order-history");
        Assert.Equal("Not Authorize", cut.Find("#main-page .action-text").TextContent);

        app.Get<GlobalStateAction>().SetPassCode(Kiosk.Passcode);
        // Leaving for the root and coming back shows the history page again once the passcode is
        // set, so it loads orders instead of the not-authorized text.
        ui.Nav().NavigateTo("/");
        ui.Nav().NavigateTo("/order-history");
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".loading-overlay")));
        var scroll = cut.FindComponent<InfiniteScroll>();
        // JS interop is loose, so no script reports the list end; LoadMoreItems is called directly
        // on the renderer's thread, and this first call brings exactly the first page.
        await cut.InvokeAsync(scroll.Instance.LoadMoreItems);
        Assert.Equal(20, cut.FindAll(".order-history-item").Count);
        // The first link is for the order placed last, so the list is newest first; the link
        // carries the order id and the passcode.
        Assert.Equal($"/order-history-detail/{newest.Id}/{Kiosk.Passcode}", cut.Find(".order-history-items-container a[href]").GetAttribute("href"));
        await cut.InvokeAsync(scroll.Instance.LoadMoreItems);
        // With 26 orders, the second call adds the remaining 6, and nothing is left to load.
        Assert.Equal(count + 1, cut.FindAll(".order-history-item").Count);
        Assert.True(scroll.Instance.Completed);
    }

    [Fact] // the order's detail, and its receipt / kitchen tickets printed again
    public async Task Order_detail_shows_the_order_and_reprints_its_tickets()
    {
        var app = await Kiosk.Start();
        var order = await Kiosk.PlaceOrder(app, 101, 201);
        app.Get<GlobalStateAction>().SetPassCode(Kiosk.Passcode);
        await using var ui = Kiosk.Ui(app);
        // The id is not a Guid, so Guid parsing fails and its message reaches the notification
        // modal, which is closed before the real order is shown.
        var bad = ui.Show($"/order-history-detail/not-an-id/{Kiosk.Passcode}");
        bad.WaitForAssertion(() => Assert.Equal("Unrecognized Guid format.", bad.Notice()));
        await bad.Tap(".notification-modal .btn-primary");
        var cut = ui.Show($"/order-history-detail/{order.Id}/{Kiosk.Passcode}");
        cut.WaitForElement(".order-detail-container");
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".loading-overlay")));
        await cut.Tap("button", "Kitchen Print"); // no printer answers
        // The message names the unreachable printer's address in brackets after the printer
        // prefix.
        Assert.Equal("Printer issue: [127.0.0.1]: Connection refused", cut.Notice());
        await cut.Tap(".notification-modal .btn-primary");

        Assert.Contains("#" + order.OrderNumber, cut.Find(".order-detail-container").TextContent);
        // One child per product placed: 101 and 201.
        Assert.Equal(2, cut.FindAll(".order-detail-container .order-items-container > *").Count);
        // The listener binds port 9100 only now, after the failed kitchen print, so the next two
        // taps reach it.
        using var printer = new Printer();
        await cut.Tap("button", "Receipt Print");
        await cut.Tap("button", "Kitchen Print");
        // Jobs waits for two connections, then checks that no third one arrived.
        var jobs = await printer.Jobs(2);
        Assert.All(jobs, job => Assert.Contains(order.OrderNumber, job));
        Assert.Single(jobs, job => job.Contains("Subtotal:"));
        Assert.Single(jobs, job => job.Contains("KIOSK ORDER"));
    }

    /// <summary>
    /// Splits each body's text on spaces and newlines and rejoins it with single spaces, so layout
    /// whitespace in the markup doesn't affect comparisons. Text of adjacent elements with no
    /// whitespace between them still runs together, as in the hours entry.
    /// </summary>
    private static string[] InfoBodies(IRenderedComponent<Main> cut) =>
        cut.FindAll(".info-body").Select(b => string.Join(" ", b.TextContent.Split((char[])[' ', '\n'], StringSplitOptions.RemoveEmptyEntries))).ToArray();

    [Fact] // the branch theme's opening hours, email and map, the branch's address and phone
    public async Task Info_shows_the_branch_hours_email_address_and_phone()
    {
        var app = await Kiosk.Start();
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/Info");

        Assert.Equal(["Mon - Fri: 10:00 AM - 9:00 PMSat - Sun: 9:00 AM - 10:00 PM", "downtown@pho-demo.example.com",
            "120 Market St San Francisco, CA 94105", "415-555-0101"], InfoBodies(cut));
        Assert.Equal("mailto:downtown@pho-demo.example.com", cut.Find(".info-body a").GetAttribute("href"));
        // The map placeholder joins the address parts with commas, unlike the collapsed body text.
        Assert.Equal("120 Market St, San Francisco, CA 94105", cut.Find(".map .map-placeholder").TextContent);
        // Hours and email come from the theme, so without one they render empty, while address and
        // phone still come from the branch.
        app.Get<GlobalState>().CurrentBranch.CustomizeTheme = null!; // a branch without a theme
        Assert.Equal(["", "", "120 Market St San Francisco, CA 94105", "415-555-0101"], InfoBodies(ui.Show("/Info")));
    }

    [Fact] // TextColorTo animates the time picker's text colour and completes with true
    public async Task TextColorTo_ends_on_the_new_colour()
    {
        var picker = new TimePicker(); // no colour yet: starts from transparent
        Assert.True(await picker.TextColorTo(Colors.SteelBlue, length: 100));
        // Once the awaited animation finishes, the colour equals the target exactly.
        Assert.Equal(Colors.SteelBlue, picker.TextColor);
    }
}
