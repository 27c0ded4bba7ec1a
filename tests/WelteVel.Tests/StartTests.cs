/*
 * Drives the kiosk app's start-up end to end. It boots through the Android application class and
 * walks the first-run setup screen that stores tenant, branch and device. It then reloads that
 * stored setting in a fresh container and checks the home screen's banners, menu link and passcode
 * drawer. Tests that depend on the stored setting reset it first. Pages are rendered through
 * Kiosk.Ui against the service provider each test builds.
 */
using Android.Runtime;
using Microsoft.AspNetCore.Components.WebView.Maui;
using Microsoft.Extensions.DependencyInjection;
using Refit;
using WelteVel.Helpers;
using WelteVel.Models;
using WelteVel.Platforms.Android;
using WelteVel.Services;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;
using WelteVel.States.Product;
using WelteVel.States.ShoppingCart;

namespace WelteVel.Tests;

/// <summary>
/// Being in the Kiosk collection makes xUnit run these tests one after another with the
/// collection's other tests, which keeps the shared stored setting from being changed mid-test.
/// </summary>
[Collection(nameof(Kiosk))]
public class StartTests
{
    [Fact] // Android creates MainApplication → MauiProgram → App → MainPage → BlazorWebView(Main)
    public async Task Android_start_gives_the_app_whose_order_api_goes_to_the_tenant()
    {
        // A zero handle with DoNotTransfer creates the application object without an existing Java
        // peer, and OnCreate runs the start-up whose results are checked below.
        var android = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        android.OnCreate();

        var page = Assert.IsType<MainPage>(android.Application.MainPage);
        Assert.Equal(typeof(Main), Assert.IsType<BlazorWebView>(page.Content).RootComponents.Single().ComponentType);
        // The same api instance is used for both tenants, so the assertions show that the tenant
        // is applied per request rather than fixed when the client is built.
        var tenant = android.Services.CreateScope().ServiceProvider.Get<GlobalStateAction>();
        var api = android.Services.Get<ISaleOrderApi>();
        tenant.SetTenant("demo");
        Assert.Equal(["Downtown", "Riverside"], (await api.GetBranchList()).Select(b => b.Name));
        tenant.SetTenant("nobody");
        // An unknown tenant surfaces as a Refit ApiException, and GetErrorString reads its
        // message.
        Assert.Equal("Tenant not found", (await Assert.ThrowsAsync<ApiException>(api.GetBranchList)).GetErrorString());
    }

    [Fact] // no setting stored → the layout asks tenant, branch, device; saved to Preferences; a restart restores it
    public async Task First_run_setup_is_saved_and_a_restart_restores_it()
    {
        await new GlobalSettingStore().Reset();
        // Each CreateMauiApp call builds a new container, so the restarted provider below shares
        // nothing in memory with this one and sees only what was persisted.
        var app = MauiProgram.CreateMauiApp().Services.CreateScope().ServiceProvider;
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/");

        cut.WaitForElement("#setup-tenant");
        await cut.Type("#setup-tenant", "demo");
        await cut.Tap("#kiosk-setup .btn-primary", "Next");
        await cut.Type("#setup-branch", "1");
        await cut.Type("#setup-device", Kiosk.Api);
        await cut.Tap("#kiosk-setup .action-button");

        cut.WaitForElement("#touch-main-screen");
        // Finishing setup loads the demo tenant's catalog, which has five categories and two tax
        // categories.
        Assert.Equal(5, app.Get<ProductState>().Categories.Count);
        Assert.Equal(2, app.Get<ShoppingCartState>().TaxCategories.Count());
        var restarted = MauiProgram.CreateMauiApp().Services.CreateScope().ServiceProvider;
        // InitState is called before GlobalState is read, because it is what loads the stored
        // setting into the fresh container.
        await restarted.Get<GlobalStateAction>().InitState();
        var state = restarted.Get<GlobalState>();
        Assert.True(state.HasGlobalSettings);
        // Branch "1" typed during setup resolves to Downtown, the first branch in the list the
        // Android test reads.
        Assert.Equal(("demo", "Downtown", Guid.Parse(Kiosk.Api)), (state.Tenant, state.CurrentBranch!.Name, state.CurrentKioskDevice!.Id));
        Assert.Equal(2, state.KioskThemeModel.StartPageBanner.Count);
    }

    [Fact]
    public async Task Setup_refuses_an_unknown_tenant_and_a_stored_setting_the_service_rejects()
    {
        await new GlobalSettingStore().Reset();
        var app = MauiProgram.CreateMauiApp().Services.CreateScope().ServiceProvider;
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/");
        cut.WaitForElement("#setup-tenant");
        // Tapping Next with the tenant field still empty gives the empty-tenant notice.
        await cut.Tap("#kiosk-setup .btn-primary", "Next");
        Assert.Equal("Please enter tenant", cut.Notice());
        await cut.Type("#setup-tenant", "nobody");
        await cut.Tap("#kiosk-setup .btn-primary", "Next");
        Assert.Equal("Tenant not found", cut.Notice());
        // The branch field appears only after a tenant is accepted, so a rejected tenant leaves it
        // absent.
        Assert.Empty(cut.FindAll("#setup-branch"));

        // This setting is written straight to the store, skipping the setup UI. On restart
        // InitState rejects branch 99, clears the stored tenant and shows the error in the
        // notification modal instead of throwing.
        await new GlobalSettingStore().Set(new GlobalSettingModel { CurrentTenant = "demo", CurrentBranch = "99", CurrentDevice = Kiosk.Sdk });
        var restarted = MauiProgram.CreateMauiApp().Services.CreateScope().ServiceProvider;
        await restarted.Get<GlobalStateAction>().InitState();
        Assert.False(restarted.Get<GlobalState>().HasGlobalSettings);
        Assert.Null((await new GlobalSettingStore().Get()).CurrentTenant);
        Assert.Equal("Branch 99 not found", restarted.Get<NotificationModalService>().Message);
    }

    [Fact] // home shows the theme's banners; touch → /menu; five quick taps → passcode drawer
    public async Task Home_shows_the_banners_opens_the_menu_and_five_taps_open_the_passcode_drawer()
    {
        var app = await Kiosk.Start();
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/");

        // Each banner src is the ImageCdnBaseUrl environment variable followed by the banner path,
        // in theme order.
        var cdn = Environment.GetEnvironmentVariable("ImageCdnBaseUrl");
        Assert.Equal([$"{cdn}/images/banners/welcome.png", $"{cdn}/images/banners/lunch-deal.png"],
            cut.FindAll("#carouselMainSlide img").Select(i => i.GetAttribute("src")));
        // Four taps stay below the threshold, so no drawer opens, and the fifth tap opens exactly
        // one.
        for (var i = 0; i < 4; i++) await cut.Tap("#carouselMainSlide");
        Assert.Empty(cut.FindAll(".modal-passcode"));
        await cut.Tap("#carouselMainSlide");
        Assert.Single(cut.FindAll(".modal-passcode"));
        await cut.Tap(".touch-button-container");
        Assert.EndsWith("/menu", ui.Nav().Uri);
    }

    [Fact] // CheckKioskPasscode through ModalPasscode: empty, wrong, right (→ /kiosk-setting)
    public async Task Passcode_drawer_checks_the_passcode()
    {
        var app = await Kiosk.Start();
        await using var ui = Kiosk.Ui(app);
        var cut = ui.Show("/");
        for (var i = 0; i < 5; i++) await cut.Tap("#carouselMainSlide");

        // This helper types a passcode, submits it and returns the notice text, which is null when
        // no notice is shown.
        async Task<string?> Enter(string passcode)
        {
            await cut.Type(".modal-passcode input", passcode);
            await cut.Tap(".modal-passcode .btn-primary");
            return cut.Notice();
        }

        Assert.Equal("Please enter passcode", await Enter(""));
        Assert.Equal("The passcode is incorrect", await Enter("0000"));
        // A wrong passcode leaves PassCode unset, and its notice is dismissed before the next
        // attempt.
        Assert.Null(app.Get<GlobalState>().PassCode);
        await cut.Tap(".notification-modal .btn-primary");
        Assert.Null(await Enter(Kiosk.Passcode));
        // A correct passcode is stored in GlobalState and leads to the settings page.
        Assert.Equal(Kiosk.Passcode, app.Get<GlobalState>().PassCode);
        Assert.EndsWith("/kiosk-setting", ui.Nav().Uri);
    }
}
