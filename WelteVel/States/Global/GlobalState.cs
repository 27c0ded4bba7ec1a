/*
 * Holds app-wide kiosk state and loads it at startup. InitState reads the stored settings. If a
 * tenant is set, it marks settings as present and fetches the branch, kiosk device and theme
 * through the sale-order API at the same time, writing each into the shared GlobalState. Any
 * failure resets the stored settings and shows an error modal. The loading helpers flip the
 * Loading flag and notify the UI through OnLoadingChanged.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Shared.Helpers;
using WelteVel.Helpers;
using WelteVel.Models;
using WelteVel.Services;
using WelteVel.Shared.Modal;

namespace WelteVel.States.Global;

public class GlobalState
{
    public bool Loading { get; set; } = false;
    public string? LoadingText { get; set; } = null;
    /// <summary>
    /// ShowLoading and HideLoading invoke this callback without a null check, so it must be
    /// assigned before either is called.
    /// </summary>
    public Func<Task> OnLoadingChanged;
    public ClientBranchDto? CurrentBranch { get; set; }
    public ClientKioskDeviceDto? CurrentKioskDevice { get; set; }
    public KioskThemeModel KioskThemeModel { get; set; }
    public string? PassCode { get; set; }
    public bool HasGlobalSettings { get; set; } = false;
    public string? Tenant { get; set; }
}

public class GlobalStateAction
{
    private readonly ISaleOrderApi _saleOrderApi;
    private readonly GlobalState _globalState;
    private readonly GlobalSettingStore _globalSettingStore;
    private readonly NotificationModalService _notificationModalService;

    public GlobalStateAction(ISaleOrderApi saleOrderApi,
        GlobalState globalState, GlobalSettingStore globalSettingStore,
        NotificationModalService notificationModalService)
    {
        _globalState = globalState;
        _saleOrderApi = saleOrderApi;
        _globalSettingStore = globalSettingStore;
        _notificationModalService = notificationModalService;
    }

    public void ShowLoading(string loadingText = "Working... Please wait.")
    {
        _globalState.Loading = true;
        _globalState.LoadingText = loadingText;
        _globalState.OnLoadingChanged();
    }


    /// <summary>
    /// LoadingText is left as it is, and the next ShowLoading overwrites it.
    /// </summary>
    public void HideLoading()
    {
        _globalState.Loading = false;
        _globalState.OnLoadingChanged();
    }

    public void ResetGlobalSetting()
    {
        _globalSettingStore.Reset();
        _globalState.HasGlobalSettings = false;
    }

    public void SetPassCode(string passcode)
    {
        _globalState.PassCode = passcode;
    }

    public void SetTenant(string tenant)
    {
        _globalState.Tenant = tenant;
    }

    public async Task InitState()
    {
        try
        {
            var globalModel = await _globalSettingStore.Get();
            // Without a stored tenant the app counts as unconfigured, so HasGlobalSettings stays
            // false and nothing is fetched.
            if (string.IsNullOrEmpty(globalModel.CurrentTenant))
            {
                return;
            }

            _globalState.Tenant = globalModel.CurrentTenant;
            _globalState.HasGlobalSettings = true;


            // The three loads run concurrently and each writes a different GlobalState property;
            // if any of them throws, the catch below handles it.
            await Task.WhenAll(
                InitCurrentBranch(globalModel),
                InitCurrentDevice(globalModel),
                InitKioskTheme()
            );
        }
        catch (Exception ex)
        {
            // This is reached on API errors or unparsable stored ids, and it clears the stored
            // settings so the next start sees no tenant.
            ResetGlobalSetting();
            _notificationModalService.ShowError(ApiResponseHelper.GetErrorString(ex));
        }
    }

    private async Task InitCurrentBranch(GlobalSettingModel globalSettingModel)
    {
        if (string.IsNullOrEmpty(globalSettingModel.CurrentBranch))
        {
            return;
        }

        // The branch id is stored as text, and int.Parse throws on a non-numeric value, which
        // InitState catches.
        _globalState.CurrentBranch = await _saleOrderApi.GetBranch(int.Parse(globalSettingModel.CurrentBranch));
    }

    private async Task InitCurrentDevice(GlobalSettingModel globalSettingModel)
    {
        if (string.IsNullOrEmpty(globalSettingModel.CurrentDevice))
        {
            return;
        }

        _globalState.CurrentKioskDevice = await _saleOrderApi.GetClientKioskDeviceApi(Guid.Parse(globalSettingModel.CurrentDevice));
    }

    private async Task InitKioskTheme()
    {
        var themeSetting = await _saleOrderApi.GetThemeSetting("KioskApp");
        // Serializing Value and then deserializing it converts the API setting value into a
        // KioskThemeModel.
        _globalState.KioskThemeModel = JsonSerializerHelper.Deserialize<KioskThemeModel>(JsonSerializerHelper.Serialize(themeSetting.Value));
    }
}
