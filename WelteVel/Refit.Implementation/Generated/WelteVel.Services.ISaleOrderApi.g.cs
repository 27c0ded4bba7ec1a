#pragma warning disable
namespace Refit.Implementation
{
    internal static partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class WelteVelServicesISaleOrderApi : global::WelteVel.Services.ISaleOrderApi
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public WelteVelServicesISaleOrderApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }



            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskPasscodeDto> CheckKioskPasscode(string passcode)
            {
                var arguments = new object[] { passcode };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckKioskPasscode", new global::System.Type[] { typeof(string) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskPasscodeDto>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientBranchDto>> GetBranchList()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBranchList", new global::System.Type[] {  } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientBranchDto>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientBranchDto> GetBranch(int id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBranch", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientBranchDto>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskDeviceDto>> GetClientKioskDeviceApiList()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetClientKioskDeviceApiList", new global::System.Type[] {  } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskDeviceDto>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskDeviceDto> GetClientKioskDeviceApi(global::System.Guid id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetClientKioskDeviceApi", new global::System.Type[] { typeof(global::System.Guid) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskDeviceDto>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ProductDto>> SearchProductList(global::Pelvevo.TenantApp.SaleOrder.Dtos.SearchProductRequestDto searchProductRequestDto)
            {
                var arguments = new object[] { searchProductRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchProductList", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.SearchProductRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ProductDto>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ProductCategoryDto>> GetProductCategoryList(int restaurantMenuId)
            {
                var arguments = new object[] { restaurantMenuId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductCategoryList", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ProductCategoryDto>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ModifierGroupDto>> GetModifierGroupList(int restaurantMenuId)
            {
                var arguments = new object[] { restaurantMenuId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetModifierGroupList", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ModifierGroupDto>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto> PlaceOrder(global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientCreatedOrderRequestDto clientCreatedOrderRequestDto)
            {
                var arguments = new object[] { clientCreatedOrderRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("PlaceOrder", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientCreatedOrderRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task OrderPrintCustomerReceipt(global::System.Guid orderId)
            {
                var arguments = new object[] { orderId };
                var func = requestBuilder.BuildRestResultFuncForMethod("OrderPrintCustomerReceipt", new global::System.Type[] { typeof(global::System.Guid) } );
                return (global::System.Threading.Tasks.Task)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::MelbeLor.Shared.Models.PagedResult<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>> SearchOrder(string passcode, global::Pelvevo.TenantApp.SaleOrder.Dtos.SearchOrderRequestDto searchOrderRequestDto)
            {
                var arguments = new object[] { passcode, searchOrderRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchOrder", new global::System.Type[] { typeof(string), typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.SearchOrderRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::MelbeLor.Shared.Models.PagedResult<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto> GetOrder(string passcode, global::System.Guid id)
            {
                var arguments = new object[] { passcode, id };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOrder", new global::System.Type[] { typeof(string), typeof(global::System.Guid) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto> CreatePayment(global::Pelvevo.TenantApp.SaleOrder.Dtos.KioskClientCreatedPaymentDto kioskClientCreatedPaymentDto)
            {
                var arguments = new object[] { kioskClientCreatedPaymentDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreatePayment", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.KioskClientCreatedPaymentDto) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.SharedModel.TaxCategoryModel>> GetTaxCategories()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTaxCategories", new global::System.Type[] {  } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.SharedModel.TaxCategoryModel>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.SharedModel.OrderPickupSettingModel> GetOnlineOrderSettings(int branchId)
            {
                var arguments = new object[] { branchId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOnlineOrderSettings", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.SharedModel.OrderPickupSettingModel>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.SharedModel.SaleOrderAdminSettingModel> GetSaleOrderAdminSetting(int branchId)
            {
                var arguments = new object[] { branchId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSaleOrderAdminSetting", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.SharedModel.SaleOrderAdminSettingModel>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ThemeSettingDto> GetThemeSetting(string key)
            {
                var arguments = new object[] { key };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetThemeSetting", new global::System.Type[] { typeof(string) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ThemeSettingDto>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.SharedModel.ApplyPromotionResponseModel>> ApplyMultipleCartPromotion(global::Pelvevo.TenantApp.SaleOrder.Dtos.ApplyMultiplePromotionRequestDto applyMultiplePromotionRequestDto)
            {
                var arguments = new object[] { applyMultiplePromotionRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("ApplyMultipleCartPromotion", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.ApplyMultiplePromotionRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.SharedModel.ApplyPromotionResponseModel>>)func(Client, arguments);
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto> GiftCardOrderPayment(global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientCreatedPaymentGiftCardDto clientGiftCardCheckoutDto)
            {
                var arguments = new object[] { clientGiftCardCheckoutDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("GiftCardOrderPayment", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientCreatedPaymentGiftCardDto) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskPasscodeDto> global::WelteVel.Services.ISaleOrderApi.CheckKioskPasscode(string passcode)
            {
                var arguments = new object[] { passcode };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckKioskPasscode", new global::System.Type[] { typeof(string) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskPasscodeDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientBranchDto>> global::WelteVel.Services.ISaleOrderApi.GetBranchList()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBranchList", new global::System.Type[] {  } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientBranchDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientBranchDto> global::WelteVel.Services.ISaleOrderApi.GetBranch(int id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetBranch", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientBranchDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskDeviceDto>> global::WelteVel.Services.ISaleOrderApi.GetClientKioskDeviceApiList()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetClientKioskDeviceApiList", new global::System.Type[] {  } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskDeviceDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskDeviceDto> global::WelteVel.Services.ISaleOrderApi.GetClientKioskDeviceApi(global::System.Guid id)
            {
                var arguments = new object[] { id };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetClientKioskDeviceApi", new global::System.Type[] { typeof(global::System.Guid) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientKioskDeviceDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ProductDto>> global::WelteVel.Services.ISaleOrderApi.SearchProductList(global::Pelvevo.TenantApp.SaleOrder.Dtos.SearchProductRequestDto searchProductRequestDto)
            {
                var arguments = new object[] { searchProductRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchProductList", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.SearchProductRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ProductDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ProductCategoryDto>> global::WelteVel.Services.ISaleOrderApi.GetProductCategoryList(int restaurantMenuId)
            {
                var arguments = new object[] { restaurantMenuId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetProductCategoryList", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ProductCategoryDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ModifierGroupDto>> global::WelteVel.Services.ISaleOrderApi.GetModifierGroupList(int restaurantMenuId)
            {
                var arguments = new object[] { restaurantMenuId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetModifierGroupList", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.Dtos.ModifierGroupDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto> global::WelteVel.Services.ISaleOrderApi.PlaceOrder(global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientCreatedOrderRequestDto clientCreatedOrderRequestDto)
            {
                var arguments = new object[] { clientCreatedOrderRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("PlaceOrder", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientCreatedOrderRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task global::WelteVel.Services.ISaleOrderApi.OrderPrintCustomerReceipt(global::System.Guid orderId)
            {
                var arguments = new object[] { orderId };
                var func = requestBuilder.BuildRestResultFuncForMethod("OrderPrintCustomerReceipt", new global::System.Type[] { typeof(global::System.Guid) } );
                return (global::System.Threading.Tasks.Task)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::MelbeLor.Shared.Models.PagedResult<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>> global::WelteVel.Services.ISaleOrderApi.SearchOrder(string passcode, global::Pelvevo.TenantApp.SaleOrder.Dtos.SearchOrderRequestDto searchOrderRequestDto)
            {
                var arguments = new object[] { passcode, searchOrderRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("SearchOrder", new global::System.Type[] { typeof(string), typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.SearchOrderRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::MelbeLor.Shared.Models.PagedResult<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto> global::WelteVel.Services.ISaleOrderApi.GetOrder(string passcode, global::System.Guid id)
            {
                var arguments = new object[] { passcode, id };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOrder", new global::System.Type[] { typeof(string), typeof(global::System.Guid) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto> global::WelteVel.Services.ISaleOrderApi.CreatePayment(global::Pelvevo.TenantApp.SaleOrder.Dtos.KioskClientCreatedPaymentDto kioskClientCreatedPaymentDto)
            {
                var arguments = new object[] { kioskClientCreatedPaymentDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreatePayment", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.KioskClientCreatedPaymentDto) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.SharedModel.TaxCategoryModel>> global::WelteVel.Services.ISaleOrderApi.GetTaxCategories()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetTaxCategories", new global::System.Type[] {  } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.SharedModel.TaxCategoryModel>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.SharedModel.OrderPickupSettingModel> global::WelteVel.Services.ISaleOrderApi.GetOnlineOrderSettings(int branchId)
            {
                var arguments = new object[] { branchId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetOnlineOrderSettings", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.SharedModel.OrderPickupSettingModel>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.SharedModel.SaleOrderAdminSettingModel> global::WelteVel.Services.ISaleOrderApi.GetSaleOrderAdminSetting(int branchId)
            {
                var arguments = new object[] { branchId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSaleOrderAdminSetting", new global::System.Type[] { typeof(int) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.SharedModel.SaleOrderAdminSettingModel>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ThemeSettingDto> global::WelteVel.Services.ISaleOrderApi.GetThemeSetting(string key)
            {
                var arguments = new object[] { key };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetThemeSetting", new global::System.Type[] { typeof(string) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.ThemeSettingDto>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.SharedModel.ApplyPromotionResponseModel>> global::WelteVel.Services.ISaleOrderApi.ApplyMultipleCartPromotion(global::Pelvevo.TenantApp.SaleOrder.Dtos.ApplyMultiplePromotionRequestDto applyMultiplePromotionRequestDto)
            {
                var arguments = new object[] { applyMultiplePromotionRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("ApplyMultipleCartPromotion", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.ApplyMultiplePromotionRequestDto) } );
                return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::Pelvevo.TenantApp.SaleOrder.SharedModel.ApplyPromotionResponseModel>>)func(Client, arguments);
            }
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto> global::WelteVel.Services.ISaleOrderApi.GiftCardOrderPayment(global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientCreatedPaymentGiftCardDto clientGiftCardCheckoutDto)
            {
                var arguments = new object[] { clientGiftCardCheckoutDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("GiftCardOrderPayment", new global::System.Type[] { typeof(global::Pelvevo.TenantApp.SaleOrder.Dtos.ClientCreatedPaymentGiftCardDto) } );
                return (global::System.Threading.Tasks.Task<global::Pelvevo.TenantApp.SaleOrder.Dtos.OrderDto>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
