namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ThemeSettingDto
{
    /// <summary>
    /// Untyped; its runtime type depends on the deserializer that filled it.
    /// </summary>
    public object Value { get; set; }
}
