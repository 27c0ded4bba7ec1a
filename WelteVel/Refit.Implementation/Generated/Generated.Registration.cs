namespace Refit.Implementation
{
    internal static partial class Generated
    {
        // Refit 14+ looks generated clients up under another container name: register the checked-in ones.
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterCheckedInClients()
        {
            // Each interface built through RestService needs a factory here. The module
            // initializer runs before other code in this assembly can create clients.
            global::Refit.RestService.RegisterGeneratedFactory<global::WelteVel.Services.ISaleOrderApi>((client, requestBuilder) => new WelteVelServicesISaleOrderApi(client, requestBuilder));
            global::Refit.RestService.RegisterGeneratedFactory<global::WelteVel.Services.IGiftCardApi>((client, requestBuilder) => new WelteVelServicesIGiftCardApi(client, requestBuilder));
        }
    }
}
