/*
 * Maps a cached modifier group row for the SQLite store, keeping its modifier products as JSON
 * text in Modifiers and exposing them as ProductDto objects.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.Enums;
using MelbeLor.Shared.Helpers;
using SQLite;
using System.Collections.Generic;

namespace WelteVel.Data
{
    public class ModifierGroupSqlLiteModel
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Name { get; set; }
        public int? RestaurantMenuId { get; set; }
        public SelectTypeEnum SelectType { get; set; }
        public bool IsRequired { get; set; }
        public string Modifiers { get; set; }
        /// <summary>
        /// Runs the deserializer on every read, so editing the returned list leaves Modifiers
        /// unchanged until the string is reassigned.
        /// </summary>
        public List<ProductDto> GetModifiers => JsonSerializerHelper.Deserialize<List<ProductDto>>(Modifiers);
    }
}
