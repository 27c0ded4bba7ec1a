/*
 * An order processing log entry: creator, description, staff member, creation time and IP address.
 */
using System;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class OrderProcessingDto
{
    public Guid Id { get; set; }
    public string Creator { get; set; }
    public string Description { get; set; }
    public StaffDto Staff { get; set; }
    public DateTime CreationTime { get; set; }
    public string IpAddress { get; set; }
}
