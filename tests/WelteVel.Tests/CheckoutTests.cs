/*
 * Checkout tests that start the kiosk through the Kiosk helpers, fill the cart as the menu does,
 * render the Checkout page with bUnit and tap and type through it, then check the order the
 * sale-order API stored, gift card balances and the jobs a Printer received. Open, Pay,
 * UseGiftCard, Amounts and LastOrder are the shared steps, and Open waits until the cart holds its
 * two additional fees before any test acts. The class sits in the Kiosk xUnit collection, so its
 * tests do not run in parallel with others in that collection, which matters because LastOrder
 * reads the newest order of branch 1 and the camera test sets a process-wide environment variable.
 */
using System.Net;
using MelbeLor.Shared.Helpers;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.Enums;
using Refit;
using WelteVel.Helpers;
using WelteVel.Services;
using WelteVel.States.Product;
using WelteVel.States.ShoppingCart;

namespace WelteVel.Tests;

// checkout (contact, promotions as the discount, fees, tax, total; card or gift card; tickets; thank-you) and the camera
[Collection(nameof(Kiosk))]
public class CheckoutTests
{
    /// <summary>
    /// The tests expect these cards to hold balances of 100, 5 and 0.
    /// </summary>
    private const string GiftCard100 = "6000100020003001", GiftCard5 = "6000100020003002", GiftCard0 = "6000100020003003";

    // the kiosk with these products in the cart (as the menu adds them), showing the checkout page once it has loaded
    private static async Task<(IServiceProvider App, BunitContext Ui, IRenderedComponent<Main> Cut, ShoppingCartModel Cart)> Open(string device, params int[] productIds)
    {
        var app = await Kiosk.Start(device);
        var (menu, cart) = (app.Get<ProductState>(), app.Get<ShoppingCartState>());
        foreach (var id in productIds)
        {
            // Each id must be in exactly one category and that category's tax category must exist,
            // or Single throws; an id passed twice is added twice, and the card test expects the
            // cart to merge those into one line.
            var category = menu.Categories.Single(c => c.Products.Any(p => p.Id == id));
            var (product, tax) = (category.Products.Single(p => p.Id == id), cart.TaxCategories.Single(t => t.Id == category.TaxCategoryId).Value);
            await app.Get<ShoppingCartStateAction>().AddItem(new() { ProductId = id, Name = product.FullName, Price = product.SellingPrice, Quantity = 1, TaxRate = tax });
        }

        var ui = Kiosk.Ui(app);
        var cut = ui.Show("/Checkout");
        cut.WaitForAssertion(() => Assert.Equal(2, cart.ShoppingCart.AdditionalFees.Count)); // settings and promotions loaded
        return (app, ui, cut, cart.ShoppingCart);
    }

    /// <summary>
    /// Types the name, opens the contact step, types the email (empty unless given) and confirms; a
    /// caller that expects a validation notice reads it afterwards.
    /// </summary>
    private static async Task Pay(IRenderedComponent<Main> cut, string email = "")
    {
        await cut.Type("input[placeholder='Full Name']", "Ana Nguyen");
        await cut.Tap(".btn-checkout-container .action-button");
        await cut.Type("input[type=email]", email);
        await cut.Tap(".modal:not(.notification-modal) .btn-primary");
    }

    /// <summary>
    /// The result shows as a notice or as the .text-balance line, which each caller checks.
    /// </summary>
    private static async Task UseGiftCard(IRenderedComponent<Main> cut, string number)
    {
        await cut.Tap(".form-check", "Gift Card");
        await cut.Type("input[placeholder='Please enter gift card number']", number);
        await cut.Tap("button", "Check Balance");
    }

    /// <summary>
    /// Each row becomes "label: value", so the rows can be compared before and after payment.
    /// </summary>
    private static string[] Amounts(IRenderedComponent<Main> cut) =>
        cut.FindAll(".amount-item").Select(a => a.Children[0].TextContent.Trim() + ": " + a.Children[1].TextContent.Trim()).ToArray();

    /// <summary>
    /// Relies on the newest order coming first when PageSize is 1; with no order at all, Single
    /// throws.
    /// </summary>
    private static async Task<OrderDto> LastOrder(IServiceProvider app) =>
        (await app.Get<ISaleOrderApi>().SearchOrder(Kiosk.Passcode, new() { BranchId = 1, PageSize = 1 })).Results.Single();

    [Fact]
    public async Task Card_checkout_places_the_order_pays_on_the_terminal_prints_both_tickets_and_thanks()
    {
        using var printer = new Printer();
        var (app, ui, cut, cart) = await Open(Kiosk.Sdk, 101, 201, 201, 301, 302); // 32.00: SPEND30 (5) + ROLLS2 (2)
        await using var _ = ui;
        Assert.Equal([(201, 2)], cart.Items.Where(i => i.Quantity > 1).Select(i => (i.ProductId, i.Quantity)));
        Assert.Equal(7m, cart.Discount);
        var (total, amounts) = (cart.GetTotal(), Amounts(cut));
        Assert.Equal(["Sub Total", "Sales Tax", "Discount", "Service fee (3%)", "Packaging fee", "Total"], cut.FindAll(".amount-label").Select(l => l.TextContent));
        // 32.00 subtotal, 2.83 tax, 7 discount, a 0.96 service fee that is 3% of the 32.00 before
        // the discount, and a 0.50 packaging fee.
        Assert.Equal(32m + 2.83m - 7 + 0.96m + 0.5m, total);

        // Checking out with no name gives a notice, which has to be dismissed before the next tap.
        await cut.Tap(".btn-checkout-container .action-button");
        Assert.Equal("Please enter full name", cut.Notice());
        await cut.Tap(".notification-modal .btn-primary");
        await cut.Tap(".form-check", "Credit Card");
        // The cart keeps the phone formatted, while the stored order holds the bare digits.
        await cut.Type("input[type=tel]", "4155550123");
        Assert.Equal("(415) 555-0123", cart.CustomerInfo.Phone);
        await Pay(cut, "ana@");
        Assert.Equal("Email format invalid", cut.Notice());
        await cut.Tap(".notification-modal .btn-primary");
        // The name is already filled in, so only the email is retyped and the modal confirmed
        // again, rather than calling Pay.
        await cut.Type("input[type=email]", "ana@example.com");
        await cut.Tap(".modal:not(.notification-modal) .btn-primary");

        cut.WaitForAssertion(() => Assert.Equal("Thank you for your order!", cut.Find(".heading-title").TextContent));
        Assert.Equal(amounts, Amounts(cut)); // the service computed what the kiosk showed
        var order = await LastOrder(app);
        Assert.Equal((total, true, "4155550123", "ana@example.com"), (order.TotalAmount, order.PaymentDone, order.PhoneNumber, order.Email));
        // The customer ticket carries the card the terminal reported.
        var jobs = await printer.Jobs(2); // kitchen, then customer
        Assert.Contains("KIOSK ORDER", jobs[0]);
        Assert.Contains("ANA NGUYEN  | 415-555-0123", jobs[0]); // full name in FirstName, no LastName
        Assert.Contains("Card Number: 4242", jobs[1]);
        cut.WaitForAssertion(() => Assert.Empty(cart.Items)); // ready for the next guest
    }

    [Fact] // gift card covering the total; the Api device leaves the customer receipt to the service
    public async Task Gift_card_pays_the_whole_order()
    {
        using var printer = new Printer();
        var (app, ui, cut, cart) = await Open(Kiosk.Api, 101);
        await using var _ = ui;
        var total = cart.GetTotal();
        await UseGiftCard(cut, GiftCard100);
        Assert.Equal("Balance: " + 100m.ToCurrency(), cut.Find(".text-balance").TextContent);
        await Pay(cut);

        cut.WaitForAssertion(() => Assert.Equal("Thank you for your order!", cut.Find(".heading-title").TextContent));
        var order = await LastOrder(app);
        Assert.Equal([(PaymentMethodEnum.GiftCard, GiftCard100, total)], order.OrderPayments.Select(p => (p.PaymentMethod, p.ReferenceId, p.Amount)));
        // Checking the card again shows its balance lowered by exactly the total, so the payment
        // was taken from it.
        Assert.Equal(100 - total, (await app.Get<IGiftCardApi>().ApplyGiftCardAsync(new() { GiftCardNumber = GiftCard100 })).Balance);
        Assert.Contains("KIOSK ORDER", Assert.Single(await printer.Jobs(1)));
    }

    [Fact] // a gift card short of the total: the kiosk confirms, takes the card's balance, then the rest by card
    public async Task Gift_card_pays_its_balance_and_the_card_the_rest()
    {
        using var printer = new Printer();
        var (app, ui, cut, cart) = await Open(Kiosk.Sdk, 103);
        await using var _ = ui;
        var total = cart.GetTotal();
        await UseGiftCard(cut, GiftCard5);
        Assert.Equal($"Your gift card has {5m.ToCurrency()} left, do you want to pay the remaining amount by card?", cut.Notice());
        // Accepting the prompt splits the payment: 5 from the gift card, the rest by card after
        // the order is placed.
        await cut.Tap(".notification-modal .btn-primary");
        await Pay(cut);

        cut.WaitForAssertion(() => Assert.Equal($"Please pay the remaining {(total - 5).ToCurrency()}", cut.Notice()));
        await cut.Tap(".notification-modal .btn-primary");
        cut.WaitForAssertion(() => Assert.Equal("Thank you for your order!", cut.Find(".heading-title").TextContent));
        var order = await LastOrder(app);
        // The card part is stored under Wallet, not Card.
        Assert.Equal([(PaymentMethodEnum.GiftCard, 5m), (PaymentMethodEnum.Wallet, total - 5)], order.OrderPayments.Select(p => (p.PaymentMethod, p.Amount)));
        var customer = (await printer.Jobs(2))[1];
        Assert.Contains($"Gift card: {GiftCard5}", customer);
        Assert.Contains("Card Number: 4242", customer);
    }

    [Fact] // no method chosen, an unknown card (the service's message), an empty card declined
    public async Task Gift_card_errors_are_shown_and_a_declined_card_falls_back_to_card_payment()
    {
        var (_, ui, cut, cart) = await Open(Kiosk.Sdk, 301);
        await using var _ = ui;
        await Pay(cut);
        Assert.Equal("Please enter gift card number", cut.Notice());
        await cut.Tap(".notification-modal .btn-primary");
        await cut.Tap(".modal:not(.notification-modal) .btn-secondary");

        await UseGiftCard(cut, "6000999900000000");
        Assert.Equal("Gift card not found", cut.Notice());
        await cut.Tap(".notification-modal .btn-primary");
        await cut.Type("input[placeholder='Please enter gift card number']", GiftCard0);
        await cut.Tap("button", "Check Balance");
        Assert.StartsWith($"Your gift card has {0m.ToCurrency()} left", cut.Notice());
        // Declining the zero-balance card sets the method back to Card, clears the number and
        // hides its input.
        await cut.Tap(".notification-modal .btn-secondary");
        Assert.Equal((PaymentMethodEnum.Card, ""), (cart.PaymentMethod, cart.GiftCardNumber));
        Assert.Empty(cut.FindAll("input[placeholder='Please enter gift card number']"));
        // A 502 whose JSON body has no ABP error object must give the generic message rather than
        // the raw body.
        var gateway = new HttpResponseMessage(HttpStatusCode.BadGateway) { Content = new StringContent("""{"title":"Bad Gateway"}""") };
        var error = await ApiException.Create(new HttpRequestMessage(), HttpMethod.Post, gateway, new RefitSettings());
        Assert.Equal("Oops, the system is experiencing an issue.", error.GetErrorString()); // no ABP error object
    }

    [Fact] // no printer answers: the order is paid and thanked for, and the kiosk says the tickets were not printed
    public async Task Checkout_reports_tickets_that_could_not_be_printed()
    {
        // No Printer is created here, so nothing listens for the tickets.
        var (_, ui, cut, _) = await Open(Kiosk.Sdk, 301);
        await using var _ = ui;
        await cut.Tap(".form-check", "Credit Card");
        await Pay(cut);
        cut.WaitForAssertion(() => Assert.Equal("Can not connect to the printer", cut.Notice()));
        Assert.Equal("Thank you for your order!", cut.Find(".heading-title").TextContent);
    }

    [Fact] // the camera popup reads the gift card number; closed without a code, nothing changes
    public async Task Scanning_a_gift_card_fills_its_number()
    {
        var (app, ui, cut, cart) = await Open(Kiosk.Sdk, 301);
        await using var _ = ui;
        app.Get<Microsoft.Maui.Controls.Application>(); // the App, whose MainPage the popup opens over
        var camera = Path.Combine(Kiosk.AppData, "camera.txt");
        // The variable is process-wide, and the camera view reads the file each time it is shown,
        // so each tap below sees the file as it was just written.
        Environment.SetEnvironmentVariable("MAUI_CAMERA_FILE", camera);
        await cut.Tap(".form-check", "Gift Card");

        // An empty file makes the camera view close the popup with no result; the delay gives that
        // time to happen before the number is checked.
        File.WriteAllText(camera, "");
        await cut.Tap(".btn-scanner");
        await Task.Delay(200);
        Assert.Equal("", cart.GiftCardNumber);
        // A code is reported on a background thread, so the field is polled until it is filled.
        File.WriteAllText(camera, GiftCard100);
        await cut.Tap(".btn-scanner");
        cut.WaitForAssertion(() => Assert.Equal(GiftCard100, cut.Find("input[placeholder='Please enter gift card number']").GetAttribute("value")));
    }
}
