#pragma warning disable
namespace Refit.Implementation
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::RefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class WelteVelServicesIGiftCardApi : global::WelteVel.Services.IGiftCardApi
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public WelteVelServicesIGiftCardApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }



            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.GiftCard.Dtos.ClientGiftCardDto> ApplyGiftCardAsync(global::Pelvevo.TenantApp.GiftCard.Dtos.ClientApplyGiftCardRequestDto clientApplyGiftCardDto)
            {
                var arguments = new object[] { clientApplyGiftCardDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("ApplyGiftCardAsync", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.GiftCard.Dtos.ClientApplyGiftCardRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.GiftCard.Dtos.ClientGiftCardDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.GiftCard.Dtos.ClientGiftCardDto> global::WelteVel.Services.IGiftCardApi.ApplyGiftCardAsync(global::Pelvevo.TenantApp.GiftCard.Dtos.ClientApplyGiftCardRequestDto clientApplyGiftCardDto)
            {
                var arguments = new object[] { clientApplyGiftCardDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("ApplyGiftCardAsync", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.GiftCard.Dtos.ClientApplyGiftCardRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.GiftCard.Dtos.ClientGiftCardDto>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
