// Stands in for the kiosk's backend services, which can't be had here: the order service (ISaleOrderApi, port 5001),
// the gift-card wallet service (IGiftCardApi, port 5004) and the image CDN (port 5005). Works from seed.json; orders,
// payments and gift-card balances live in memory. Settings (command line --Name value, or environment variables):
// OrderPort, WalletPort, CdnPort, SeedFile (default seed.json), CdnFolder (default cdn); paths are relative to the output folder.
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
using MelbeLor.Shared.Models;
using Microsoft.Extensions.FileProviders;
using Pelvevo.TenantApp.GiftCard.Dtos;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.Enums;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using WelteVel.Constants;
using Api = WelteVel.Constants.SaleOrderApiEndpoints;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var cfg = builder.Configuration;
int orderPort = cfg.GetValue("OrderPort", 5001), walletPort = cfg.GetValue("WalletPort", 5004), cdnPort = cfg.GetValue("CdnPort", 5005);
builder.WebHost.ConfigureKestrel(k => { foreach (var port in new[] { orderPort, walletPort, cdnPort }) k.Listen(IPAddress.Loopback, port); });
builder.Logging.AddFilter("Microsoft", LogLevel.Warning).AddSimpleConsole(o => o.SingleLine = true);
// JSON as Refit's default serializer writes and reads it: camelCase names, enums as camelCase strings, case-insensitive input.
var enumConverter = new JsonStringEnumConverter(JsonNamingPolicy.CamelCase);
var json = new JsonSerializerOptions(JsonSerializerDefaults.Web) { Converters = { enumConverter } };
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(enumConverter));
var app = builder.Build();
var log = app.Logger;

var root = app.Environment.ContentRootPath;
var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(Path.Combine(root, cfg["SeedFile"] ?? "seed.json")), json)!;
var branches = seed.Branches.ToDictionary(b => b.GetProperty("id").GetInt32(),
    b => (Client: b.Deserialize<ClientBranchDto>(json)!, Order: b.Deserialize<BranchDto>(json)!));
var catalog = new Dictionary<int, ProductDto>(); // products and modifiers by id
foreach (var c in seed.Categories)
    foreach (var p in c.Products)
    {
        (p.MainCategoryId, p.MainCategoryName, p.RestaurantMenuId) = (c.Id, c.Name, c.RestaurantMenuId);
        (p.TaxCategoryId, p.FullName) = (p.TaxCategoryId ?? c.TaxCategoryId, p.FullName ?? p.Name);
        catalog.Add(p.Id, p);
    }
foreach (var g in seed.ModifierGroups)
    foreach (var m in g.Modifiers)
    {
        (m.IsModifier, m.IsActive, m.ModifierGroupId, m.RestaurantMenuId, m.FullName) = (true, true, g.Id, g.RestaurantMenuId, m.FullName ?? m.Name);
        catalog.Add(m.Id, m);
    }
var cards = seed.GiftCards.ToDictionary(c => c.GiftCardNumber);
var orders = new List<(int BranchId, OrderDto Order)>(); // also the lock for orders and card balances
int orderSeq = 1000, transSeq = 0;

// Image CDN: the files under cdn/, by path.
var cdnRoot = Path.GetFullPath(Path.Combine(root, cfg["CdnFolder"] ?? "cdn"));
app.MapWhen(c => c.Connection.LocalPort == cdnPort, b => b.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(cdnRoot) }));
app.Use(async (c, next) =>
{
    await next();
    log.LogInformation("{Port} {Method} {Path}{Query} -> {Status}", c.Connection.LocalPort, c.Request.Method, c.Request.Path, c.Request.QueryString, c.Response.StatusCode);
});

var orderApi = app.MapGroup("/{tenant}").RequireHost($"*:{orderPort}").AddEndpointFilter(TenantFilter);
var walletApi = app.MapGroup("/{tenant}").RequireHost($"*:{walletPort}").AddEndpointFilter(TenantFilter);

orderApi.MapGet(Api.CheckKioskPassCodeApi, (string? passcode) =>
    passcode == seed.KioskPasscode ? Results.Ok(new ClientKioskPasscodeDto()) : WrongPasscode());
orderApi.MapGet(Api.ClientBranchApi, () => branches.Values.Select(b => b.Client));
orderApi.MapGet(Api.ClientBranchApi + "/{id:int}", (int id) =>
    branches.TryGetValue(id, out var b) ? Results.Ok(b.Client) : Err(404, $"Branch {id} not found"));
orderApi.MapGet(Api.ClientKioskDeviceApi, () => seed.KioskDevices);
orderApi.MapGet(Api.ClientKioskDeviceApi + "/{id:guid}", (Guid id) =>
    seed.KioskDevices.FirstOrDefault(d => d.Id == id) is { } d ? Results.Ok(d) : Err(404, $"Kiosk device {id} not found"));
orderApi.MapGet(Api.ProductCategoryApi, (int restaurantMenuId) =>
    seed.Categories.Where(c => c.RestaurantMenuId == restaurantMenuId).OrderBy(c => c.Sort));
orderApi.MapGet(Api.ModifierGroupApi, (int restaurantMenuId) => seed.ModifierGroups.Where(g => g.RestaurantMenuId == restaurantMenuId));
orderApi.MapGet(Api.SettingApiTaxCategories, () => seed.TaxCategories);
orderApi.MapGet(Api.OnlineOrderSettingApi, (int branchId) =>
    seed.OnlineOrderSettings.TryGetValue(branchId, out var s) ? Results.Ok(s) : Err(404, $"Branch {branchId} not found"));
orderApi.MapGet(Api.SaleOrderAdminSettingApi, (int branchId) =>
    branches.ContainsKey(branchId) ? Results.Ok(seed.SaleOrderAdminSetting) : Err(404, $"Branch {branchId} not found"));
orderApi.MapGet(Api.ThemeSettingApi, (string key) =>
    seed.ThemeSettings.TryGetValue(key, out var v) ? Results.Ok(new ThemeSettingDto { Value = v }) : Err(404, $"Theme setting {key} not found"));
orderApi.MapPost(Api.PromotionApiCartPromotion, (ApplyMultiplePromotionRequestDto r) => CartPromotions(r.RestaurantMenuId,
    new ApplyPromotionRequestModel { PromotionCode = r.PromotionCode, SubTotalAmount = r.SubTotalAmount, Products = r.Products }));
orderApi.MapPost(Api.OrderApi, PlaceOrder);

orderApi.MapPost(Api.MobileClientOrderPrintCustomerReceiptApi, (Guid id) =>
{
    if (FindOrder(id) is not { } o) return Err(404, $"Order {id} not found");
    log.LogInformation("Order #{Number}: customer receipt printed by the service", o.OrderNumber);
    return Results.Ok();
});
orderApi.MapPost(Api.MobileClientOrderSearchApi, (string? passcode, SearchOrderRequestDto r) =>
{
    if (passcode != seed.KioskPasscode) return WrongPasscode();
    int page = Math.Max(r.Page, 1), size = r.PageSize > 0 ? r.PageSize : 20;
    lock (orders)
    {
        var found = orders.Where(o => r.BranchId == null || o.BranchId == r.BranchId).Select(o => o.Order)
            .OrderByDescending(o => o.CreationTime).ToList();
        return Results.Ok(new PagedResult<OrderDto>(found.Skip((page - 1) * size).Take(size).ToList(), page, size, found.Count));
    }
});
orderApi.MapGet(Api.MobileClientOrderApi + "/{id:guid}", (string? passcode, Guid id) =>
    passcode != seed.KioskPasscode ? WrongPasscode() : FindOrder(id) is { } o ? Results.Ok(o) : Err(404, $"Order {id} not found"));

// The GPos card terminal is a device: it approves the amount due, with the card that seed.json's "terminal" describes.
orderApi.MapPost(Api.MobileOrderPaymentGposTerminalApi, (KioskClientCreatedPaymentDto r) =>
{
    lock (orders)
    {
        if (FindOrder(r.OrderId) is not { } o) return Err(404, $"Order {r.OrderId} not found");
        var due = o.TotalAmount - o.PaidAmount;
        if (due <= 0) return Err(403, "The order has already been paid");
        var t = seed.Terminal;
        var transaction = new GPosTransactionPaymentModel
        {
            ReferenceId = o.OrderNumber, RegisterId = 1, TransNo = $"{++transSeq:D6}", ResultCode = 0, Status = "Approved",
            Message = "APPROVED", AuthCode = Random.Shared.Next(100000, 1000000).ToString(), SerialNo = "GPOS-KIOSK-01",
            BaseAmount = due, AuthorizedAmount = due, EntryType = t.EntryType, CardType = t.CardType, Last4Digits = t.Last4Digits, CardHolder = t.CardHolder
        };
        AddPayment(o, new OrderPaymentDto
        {
            Amount = due, PaymentMethod = PaymentMethodEnum.Wallet, PaymentGatewayCode = "Kiosk", ReferenceId = o.OrderNumber,
            PaymentNote = $"GPos terminal, print mode {r.PrintMode}", ExtensionFields = JsonSerializer.Serialize(transaction, json)
        });
        return Results.Ok(o);
    }
});
orderApi.MapPost(Api.MobileOrderPaymentGiftCardApi, (ClientCreatedPaymentGiftCardDto r) =>
{
    lock (orders)
    {
        if (FindOrder(r.OrderId) is not { } o) return Err(404, $"Order {r.OrderId} not found");
        if (!cards.TryGetValue(r.GiftCardNumber?.Trim() ?? "", out var card)) return Err(404, "Gift card not found");
        var amount = Math.Min(card.Balance, o.TotalAmount - o.PaidAmount);
        if (amount <= 0) return Err(403, card.Balance <= 0 ? "The gift card has no balance left" : "The order has already been paid");
        card.Balance -= amount;
        AddPayment(o, new OrderPaymentDto
        {
            Amount = amount, PaymentMethod = PaymentMethodEnum.GiftCard, PaymentGatewayCode = "GiftCard", ReferenceId = card.GiftCardNumber
        });
        return Results.Ok(o);
    }
});

walletApi.MapPost(GiftCardApiEndpoints.GiftCardApiApplyCard, (ClientApplyGiftCardRequestDto r) =>
{
    lock (orders)
        return cards.TryGetValue(r.GiftCardNumber?.Trim() ?? "", out var c)
            ? Results.Ok(new ClientGiftCardDto { GiftCardNumber = c.GiftCardNumber, Balance = c.Balance })
            : Err(404, "Gift card not found");
});

log.LogInformation("Order service on 127.0.0.1:{Order}, wallet on 127.0.0.1:{Wallet}, image CDN on 127.0.0.1:{Cdn}; tenant {Tenant}",
    orderPort, walletPort, cdnPort, seed.Tenant);
app.Run();

IResult PlaceOrder(ClientCreatedOrderRequestDto r)
{
    if (!branches.TryGetValue(r.BranchId, out var branch) || !seed.OnlineOrderSettings.TryGetValue(r.BranchId, out var setting))
        return Err(404, $"Branch {r.BranchId} not found");
    if (!setting.IsActive) return Err(403, "Ordering is closed at this branch");
    if (r.KioskDeviceId != Guid.Empty && seed.KioskDevices.All(d => d.Id != r.KioskDeviceId)) return Err(404, "Kiosk device not found");
    if (r.OrderItems.Count == 0) return Err(403, "The order has no items");

    var items = new List<OrderItemDto>();
    decimal subTotal = 0, tax = 0;
    foreach (var i in r.OrderItems)
    {
        if (!catalog.TryGetValue(i.ProductId, out var p) || p.IsModifier) return Err(404, $"Product {i.ProductId} not found");
        var modifiers = new List<OrderItemDto>();
        foreach (var m in i.Modifiers)
        {
            if (!catalog.TryGetValue(m.ProductId, out var mp) || !mp.IsModifier) return Err(404, $"Modifier {m.ProductId} not found");
            modifiers.Add(new OrderItemDto { Id = Guid.NewGuid(), Product = mp, Price = mp.SellingPrice, Quantity = m.Quantity });
        }
        var taxRate = seed.TaxCategories.FirstOrDefault(t => t.Id == p.TaxCategoryId)?.Value ?? 0; // modifiers take their item's rate
        var unitPrice = p.SellingPrice + modifiers.Sum(m => m.Price * m.Quantity);
        subTotal += unitPrice * i.Quantity;
        tax += unitPrice * taxRate / 100 * i.Quantity;
        items.Add(new OrderItemDto { Id = Guid.NewGuid(), Product = p, Price = p.SellingPrice, Quantity = i.Quantity, Modifiers = modifiers });
    }
    (subTotal, tax) = (Math.Round(subTotal, 2), Math.Round(tax, 2));

    var promotions = CartPromotions(setting.RestaurantMenuId, new ApplyPromotionRequestModel
    {
        SubTotalAmount = subTotal,
        Products = r.OrderItems.Select(i => new ApplyPromotionRequestProductModel { Id = i.ProductId, Quantity = i.Quantity }).ToList()
    }).ToList();
    var discount = promotions.Sum(m => m.DiscountValue);
    var orderType = r.KioskDeviceId != Guid.Empty ? OrderTypeEnum.Kiosk : r.OrderType; // placed by a kiosk device
    var fees = seed.SaleOrderAdminSetting.AdditionalFeeSettings.Where(f => f.ApplyTo.Contains(orderType)).Select(f => new OrderAdditionalFeeDto
    {
        Id = Guid.NewGuid(), Name = f.DisplayText,
        FeeAmount = !f.IsPercentage ? f.Value
            : Math.Round((f.CalculatedOn == AdditionalFeeCalculatedOnEnum.SubTotal ? subTotal : subTotal + tax) * f.Value / 100, 2)
    }).ToList();

    var order = new OrderDto
    {
        Id = Guid.NewGuid(), OrderNumber = Interlocked.Increment(ref orderSeq).ToString(), OrderType = orderType, Branch = branch.Order,
        SubTotal = subTotal, Taxes = tax, DiscountAmount = discount, AdditionalFees = fees,
        TotalAmount = subTotal + tax - discount + fees.Sum(f => f.FeeAmount),
        CartPromotionName = string.Join(", ", promotions.Select(m => m.Code)), CouponCode = r.PromotionCode,
        FirstName = r.CustomerInfo?.FirstName, LastName = r.CustomerInfo?.LastName, Email = r.CustomerInfo?.Email, PhoneNumber = r.CustomerInfo?.Phone,
        OrderItems = items, ShippingType = r.ShippingType, RequestedPickupTime = r.RequestedPickupTime,
        PaymentMethod = r.PaymentMethod, PaymentGatewayCode = r.PaymentGatewayCode, CreationTime = DateTime.Now
    };
    lock (orders) orders.Add((r.BranchId, order));
    log.LogInformation("Order #{Number} placed at branch {Branch}: total {Total} (app computed {AppTotal})", order.OrderNumber, r.BranchId, order.TotalAmount, r.TotalAmount);
    return Results.Ok(order);
}

// Cart promotions of the menu whose conditions hold (checked with the project's PromotionModel); discounts are fixed amounts.
IEnumerable<ApplyPromotionResponseModel> CartPromotions(int restaurantMenuId, ApplyPromotionRequestModel request) =>
    seed.Promotions.Where(p => p.RestaurantMenuId == restaurantMenuId && p.CheckValidCondition(request))
        .SelectMany(p => p.Values.Where(v => v.Type == PromotionValueType.Discount).Select(v => new ApplyPromotionResponseModel
        {
            Code = p.Code, Type = v.Type, DiscountValue = Math.Min(v.DiscountValue, request.SubTotalAmount)
        }));

void AddPayment(OrderDto o, OrderPaymentDto payment)
{
    (payment.Id, payment.OrderId, payment.CreationTime) = (Guid.NewGuid(), o.Id, DateTime.Now);
    o.OrderPayments = o.OrderPayments.Append(payment).ToList();
    o.PaidAmount += payment.Amount;
    o.PaymentDone = o.PaidAmount >= o.TotalAmount;
    o.LastModificationTime = DateTime.Now;
    log.LogInformation("Order #{Number}: {Method} payment {Amount}, paid {Paid} of {Total}", o.OrderNumber, payment.PaymentMethod, payment.Amount, o.PaidAmount, o.TotalAmount);
}

OrderDto? FindOrder(Guid id)
{
    lock (orders) return orders.Select(o => o.Order).FirstOrDefault(o => o.Id == id);
}

ValueTask<object?> TenantFilter(EndpointFilterInvocationContext c, EndpointFilterDelegate next) =>
    string.Equals(c.HttpContext.GetRouteValue("tenant") as string, seed.Tenant, StringComparison.OrdinalIgnoreCase)
        ? next(c) : ValueTask.FromResult<object?>(Err(404, "Tenant not found"));

// Errors as ABP writes them: {"error":{"message":…}}.
static IResult Err(int status, string message) => Results.Json(new { error = new { message } }, statusCode: status);
static IResult WrongPasscode() => Err(403, "The passcode is incorrect");

class Seed
{
    public string Tenant { get; set; } = "";
    public string KioskPasscode { get; set; } = "";
    public List<JsonElement> Branches { get; set; } = []; // read both as ClientBranchDto and as the orders' BranchDto
    public List<ClientKioskDeviceDto> KioskDevices { get; set; } = [];
    public List<TaxCategoryModel> TaxCategories { get; set; } = [];
    public Dictionary<int, OrderPickupSettingModel> OnlineOrderSettings { get; set; } = []; // by branch id
    public SaleOrderAdminSettingModel SaleOrderAdminSetting { get; set; } = new();
    public Dictionary<string, JsonElement> ThemeSettings { get; set; } = []; // by key
    public GPosTransactionPaymentModel Terminal { get; set; } = new(); // the card the terminal reads
    public List<CartPromotion> Promotions { get; set; } = [];
    public List<ClientGiftCardDto> GiftCards { get; set; } = [];
    public List<ModifierGroupDto> ModifierGroups { get; set; } = [];
    public List<ProductCategoryDto> Categories { get; set; } = [];
}

class CartPromotion : PromotionModel
{
    public string Code { get; set; } = "";
    public int RestaurantMenuId { get; set; }
}
