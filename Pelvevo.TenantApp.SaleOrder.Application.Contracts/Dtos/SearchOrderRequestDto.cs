/*
 * Filters for searching orders, plus a second shape that has only paging. Both start at page 1
 * with 20 per page. Status and staff filters are int lists that default to empty, and the
 * remaining filters are nullable.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System;
using System.Collections.Generic;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class SearchOrderRequestDto
{
    public string Keyword { get; set; }

    public int Page { get; set; } = 1;

    public int PageSize { get; set; } = 20;

    public DateTime? FromDate { get; set; }

    public DateTime? ToDate { get; set; }

    public int? BranchId { get; set; }

    public int? CustomerId { get; set; }

    public List<int> Staffs { get; set; } = new List<int>();

    public List<int> OrderStatus { get; set; } = new List<int>();

    public OrderTypeEnum? OrderType { get; set; }
}

public class SearchCustomerOrderRequestDto
{
    public int Page { get; set; } = 1;

    public int PageSize { get; set; } = 20;
}
