/*
 * Maps a cached product category row for the SQLite store, holding its products and its category
 * modifier-group links as JSON strings that the Get properties turn back into DTO lists.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Helpers;
using SQLite;
using System;
using System.Collections.Generic;

namespace WelteVel.Data
{
    public class ProductCategorySqlLiteModel
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Avatar { get; set; }
        public int Sort { get; set; }

        /// <summary>
        /// JSON text for the category's modifier-group links; read it through
        /// GetProductCategoryModifierGroups.
        /// </summary>
        public string ProductCategoryModifierGroups {get;set;}

        public List<ProductCategoryModifierGroupDto> GetProductCategoryModifierGroups => JsonSerializerHelper.Deserialize<List<ProductCategoryModifierGroupDto>>(ProductCategoryModifierGroups);

        public string Products { get; set; }

        /// <summary>
        /// Deserializes on every read, so changing the returned list leaves Products untouched
        /// until the string itself is reassigned.
        /// </summary>
        public List<ProductDto> GetProducts => JsonSerializerHelper.Deserialize<List<ProductDto>>(Products);
        public bool Active { get; set; }
        public bool SoldOut { get; set; }
        public bool ComingSoon { get; set; }
        public int? RestaurantMenuId { get; set; }
        public Guid? TaxCategoryId { get; set; }
    }
}
