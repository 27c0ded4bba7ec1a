/*
 * Builds the MAUI app. It registers App, the community toolkit, a font, the Blazor web view and
 * the barcode reader, then wires services into dependency injection. State containers, the toast
 * and modal services and the product database are singletons. Action classes, the settings store,
 * the menu storage service and the sale-order request handler are scoped. Two Refit clients, one
 * for sale orders and one for gift cards, each read a base URL from configuration with a fallback,
 * use a five-minute timeout and send requests through their own delegating handler.
 */
using CommunityToolkit.Maui;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using MelbeLor.Shared.Helpers;
using WelteVel.Data;
using WelteVel.Services;
using WelteVel.Shared.Modal;
using WelteVel.Shared.Toast;
using WelteVel.States.Global;
using WelteVel.States.Product;
using WelteVel.States.ShoppingCart;
using Refit;
using ZXing.Net.Maui;

namespace WelteVel;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
            });
        builder.Services.AddMauiBlazorWebView();
        // The configured image CDN URL replaces the helper's value only when the key exists;
        // otherwise the existing value is kept.
        Helpers.ImageUrlHelper.CdnBaseUrl = builder.Configuration["ImageCdnBaseUrl"] ?? Helpers.ImageUrlHelper.CdnBaseUrl;

        // Copies case sensitivity and naming policies from the shared serializer options into the
        // options resolved through dependency injection.
        builder.Services.Configure<System.Text.Json.JsonSerializerOptions>(options =>
        {
        options.PropertyNameCaseInsensitive = JsonSerializerHelper.JsonSerializerOptions.PropertyNameCaseInsensitive;
        options.DictionaryKeyPolicy = JsonSerializerHelper.JsonSerializerOptions.DictionaryKeyPolicy;
        options.PropertyNamingPolicy = JsonSerializerHelper.JsonSerializerOptions.PropertyNamingPolicy;
        });
        
        builder.UseBarcodeReader();


        builder.Services.AddSingleton<GlobalState>();
        builder.Services.AddScoped<GlobalSettingStore>();
        builder.Services.AddScoped<GlobalStateAction>();

        builder.Services.AddSingleton<ShoppingCartState>();
        builder.Services.AddScoped<ShoppingCartStateAction>();

        builder.Services.AddScoped<SaleOrderApiRequestHandler>();

        builder.Services.AddSingleton<ToastService>();
        builder.Services.AddSingleton<NotificationModalService>();

        builder.Services.AddSingleton<ProductDatabase>();
        builder.Services.AddScoped<MenuStorageService>();

        builder.Services.AddSingleton<ProductState>();
        builder.Services.AddScoped<ProductStateAction>();


        builder.Services.AddRefitClient<ISaleOrderApi>()
        .ConfigureHttpClient(o =>
            {
                // If the SaleOrderApiBaseUrl key is missing, the fixed address is used. A
                // configured value that is not an absolute URI makes the Uri constructor throw.
                o.BaseAddress = new Uri(builder.Configuration["SaleOrderApiBaseUrl"] ?? "https://order.service.example");
                // Five minutes is both the per-request timeout and, through SetHandlerLifetime,
                // how long a pooled handler chain is reused before it is rebuilt.
                o.Timeout = TimeSpan.FromMinutes(5);
            })
        .AddHttpMessageHandler<SaleOrderApiRequestHandler>()
        .SetHandlerLifetime(TimeSpan.FromMinutes(5));

        builder.Services.AddTransient<GiftCardApiRequestHandler>();
        builder.Services.AddRefitClient<IGiftCardApi>()
        .ConfigureHttpClient(o =>
            {
                // Same fallback rule as the sale-order client, keyed on GiftCardApiBaseUrl.
                o.BaseAddress = new Uri(builder.Configuration["GiftCardApiBaseUrl"] ?? "https://wallet.service.example");
                o.Timeout = TimeSpan.FromMinutes(5);
            })
        .AddHttpMessageHandler<GiftCardApiRequestHandler>()
        .SetHandlerLifetime(TimeSpan.FromMinutes(5));

        return builder.Build();
    }
}
