/*
 * Product search criteria, filled either by setting properties or through a constructor that
 * parses compact query strings for price range, attribute filters and sort order. Keyword,
 * category id and tag id are copied straight through. Paging defaults to page 1 with 50 per page,
 * and IncludedDetails defaults to true.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelvevo.TenantApp.SaleOrder.Dtos;

public class SearchProductRequestDto
{
    public SearchProductRequestDto() { }

    public SearchProductRequestDto(string keyword = null, int? categoryId = null, int? tagId = null, string priceFilterQuery = null, string attributeQuery = null, string sortQuery = null)
    {
        Keyword = keyword;
        CategoryId = categoryId;
        TagId = tagId;
        if (!string.IsNullOrEmpty(priceFilterQuery))
        {
            // The price query is split on '-', with each part parsed as a decimal, so "10-25"
            // gives PriceFrom 10 and PriceTo 25; a single part throws on arrayPrice[1].
            var arrayPrice = priceFilterQuery.Split('-').Select(m => decimal.Parse(m)).ToList();
            this.PriceFrom = arrayPrice[0];
            this.PriceTo = arrayPrice[1];
        }
        if (!string.IsNullOrEmpty(attributeQuery))
        {
            // Filters are separated by '_' and each takes the form id:valueIds:term, with value
            // ids joined by '-'; "3:4-7:1" yields AttributeId 3, ValueIds 4 and 7, and LogicalTerm
            // cast from 1.
            this.AttributeFilters = attributeQuery.Split('_').Select(m =>
            {
                var arrayAttribute = m.Split(':');
                // Neither this Select nor the inner one is materialized, so parsing and any format
                // or index error happen each time AttributeFilters or ValueIds is enumerated.
                return new SearchProductRequestAttributeDto()
                {
                    AttributeId = int.Parse(arrayAttribute[0]),
                    LogicalTerm = (LogicalTermEnum)int.Parse(arrayAttribute[2]),
                    ValueIds = arrayAttribute[1].Split('-').Select(n => int.Parse(n))
                };
            });
        }
        if (!string.IsNullOrEmpty(sortQuery))
        {
            Sort = (ProductSortEnum)int.Parse(sortQuery);
        }
    }

    public string Keyword { get; set; }

    public int? CategoryId { get; set; }

    public int? TagId { get; set; }

    public List<int> CategoryIds { get; set; } = new List<int>();

    public decimal? PriceFrom { get; set; }

    public decimal? PriceTo { get; set; }

    public List<int> ProductIds { get; set; } = new List<int>();

    public int? WareHouseId { get; set; }

    public int? RestaurantMenuId { get; set; }

    public IEnumerable<SearchProductRequestAttributeDto> AttributeFilters { get; set; } =
        new List<SearchProductRequestAttributeDto>();

    public ProductSortEnum? Sort { get; set; }

    public bool? IsModifier { get; set; }

    public int Page { get; set; } = 1;

    public int PageSize { get; set; } = 50;

    public bool IncludeAccessory { get; set; }

    public bool IncludeChildrenUnitProduct { get; set; }

    public bool IncludeChildrenVariationProduct { get; set; }

    public bool? Active { get; set; }

    public bool IncludedDetails { get; set; } = true;

    public int? NumberOfProduct { get; set; }
}

public class SearchProductRequestAttributeDto
{
    public int AttributeId { get; set; }

    public LogicalTermEnum LogicalTerm { get; set; }

    public DataTypeEnum DataType { get; set; }

    public decimal? ValueNumber { get; set; }

    public string ValueString { get; set; }

    public bool? ValueBoolean { get; set; }

    public DateTime? ValueDate { get; set; }

    public IEnumerable<int> ValueIds { get; set; } = new List<int>();
}
