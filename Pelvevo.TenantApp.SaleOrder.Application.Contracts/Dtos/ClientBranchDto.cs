namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ClientBranchDto
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Phone { get; set; }
    public AddressDto Address { get; set; }
    /// <summary>
    /// Untyped, so its runtime type depends on the deserializer that filled it.
    /// </summary>
    public object CustomizeTheme { get; set; }
}

public class BranchDto
{
    public string Name { get; set; }
    /// <summary>
    /// Holds an IANA zone id, not a Windows zone id.
    /// </summary>
    public string IanaTimeZone { get; set; }
    public AddressDto Address { get; set; }
}

public class AddressDto
{
    public string Street { get; set; }
    public string ProvinceName { get; set; }
    public string StateCode { get; set; }
    public string PostalCode { get; set; }
}
