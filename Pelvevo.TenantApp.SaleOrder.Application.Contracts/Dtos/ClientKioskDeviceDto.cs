using Pelvevo.TenantApp.SaleOrder.Enums;
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class ClientKioskDeviceDto
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Chooses whether the customer receipt prints through Sdk or Api.
    /// </summary>
    public PrintCustomerReceiptOptionEnum PrintCustomerReceiptOption { get; set; }
}

public class ClientKioskPasscodeDto
{
}
