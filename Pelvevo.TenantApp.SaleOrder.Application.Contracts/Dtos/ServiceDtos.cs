namespace Pelvevo.TenantApp.SaleOrder.Dtos;

// Named only as property types or in the service interfaces.
public class CustomerDto
{
}

/// <summary>
/// Distinct from ClientKioskDeviceDto, which carries Id, Name and the receipt print option.
/// </summary>
public class KioskDeviceDto
{
}

public class StaffDto
{
}

public class UnitDto
{
}

public class ProductSizeDto
{
}

public class TagDto
{
}

public class AddUpdateShoppingCartItemDto
{
}

public class ClientStaticPageDto
{
}

public class CreateMenuSettingDto
{
}

public class CreatePromotionCodeDto
{
}

public class CreateStaffDto
{
}

public class CreateStaticPageDto
{
}

public class CreatedKioskDeviceDto
{
}

public class CreatedLocalAdminAccountDto
{
}

public class CreatedLocalAdminStaffDto
{
}

public class CreatedUpdateProductDto
{
}

/// <summary>
/// Kept apart from ShoppingCartDto; neither declares members.
/// </summary>
public class GuestShoppingCartDto
{
}

public class MenuSettingDto
{
}

public class PromotionCodeDto
{
}

public class RemovedShoppingCartItemDto
{
}

public class RestaurantMenuDto
{
}

/// <summary>
/// Counterpart of GiftCardModuleSeedingDto, here without credential fields.
/// </summary>
public class SaleOrderModuleSeedingDto
{
}

public class SearchCustomerRequestDto
{
}

public class SearchKioskDeviceRequestDto
{
}

public class SearchMenuSettingRequestDto
{
}

public class SearchPromotionCodeRequestDto
{
}

public class SearchStaticPageRequestDto
{
}

public class SearchThemeSettingRequestDto
{
}

public class SearchThemeTemplateRequestDto
{
}

public class ShoppingCartDto
{
}

public class StaticPageDto
{
}

public class ThemeTemplateDto
{
}

public class UpdatePasswordStaffDto
{
}

public class UpdatedKioskDeviceDto
{
}

public class UpdatedMenuSettingDto
{
}

public class UpdatedPromotionCodeDto
{
}

public class UpdatedStaffDto
{
}

public class UpdatedStaticPageDto
{
}
