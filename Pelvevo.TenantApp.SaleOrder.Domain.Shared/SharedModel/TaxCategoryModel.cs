using System;

namespace Pelvevo.TenantApp.SaleOrder.SharedModel;

public class TaxCategoryModel
{
	public Guid Id { get; set; }

	public decimal Value { get; set; }
}

/// <summary>
/// The created and updated variants declare no members, unlike TaxCategoryModel.
/// </summary>
public class CreatedTaxCategoryModel
{
}

public class UpdatedTaxCategoryModel
{
}
