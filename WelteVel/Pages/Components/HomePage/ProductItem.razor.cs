/*
 * Renders one product card with its first image, an optional status label, the name in bold and
 * the selling price. A click anywhere on the card passes Product to the parent through OnClick.
 * The card shows "active" only when ProductSelected has the same Id, so the parent owns the
 * selection and must pass the new value back. The two category flags let a parent force a label
 * onto every product of a category, whatever the product's own flags say.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Helpers;

namespace WelteVel.Pages.Components.HomePage
{
    public class ProductItem : ComponentBase
    {
        /// <summary>
        /// Required: every render reads Product's Id, Images, Name and SellingPrice, so a null
        /// value throws while rendering.
        /// </summary>
        [Parameter] public ProductDto Product { get; set; } = default!;
        [Parameter] public bool CategorySoldOut { get; set; } = default!;
        [Parameter] public bool CategoryComingSoon { get; set; } = default!;
        [Parameter] public ProductDto ProductSelected { get; set; } = new ProductDto();
        [Parameter] public EventCallback<ProductDto> OnClick { get; set; }

        private string GetClassActive()
        {
            // A null ProductSelected means no card is highlighted.
            if((ProductSelected is null) || (ProductSelected.Id != Product.Id)){return string.Empty;}
            return "active";
        }

        private async Task HandleOnClick(ProductDto productDto)
        {
            await OnClick.InvokeAsync(productDto);
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "onclick", EventCallback.Factory.Create(this, () => HandleOnClick(Product)));
            __builder.AddAttribute(2, "class", "product-item " + this.GetClassActive());
            __builder.AddAttribute(3, "b-z53xngxdho");
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "class", "avatar");
            __builder.AddAttribute(6, "b-z53xngxdho");
            __builder.OpenElement(7, "img");
            // Only the first image is used; an empty Images list gives null as the src.
            __builder.AddAttribute(8, "src", Product.Images.FirstOrDefault());
            __builder.AddAttribute(9, "b-z53xngxdho");
            __builder.CloseElement();
            // Coming soon wins over sold out. A product with SoldOut true in a category with
            // CategoryComingSoon true shows only "Coming soon". At most one label appears, and
            // none when all four flags are false.
            if (Product.ComingSoon || CategoryComingSoon)
            {
                __builder.AddMarkupContent(10, "<div class=\"label-product label-coming\" b-z53xngxdho><span b-z53xngxdho>Coming soon</span></div>");
            }
            else if (Product.SoldOut || CategorySoldOut)
            {
                __builder.AddMarkupContent(11, "<div class=\"label-product label-soldout\" b-z53xngxdho><span b-z53xngxdho>Sold out</span></div>");
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(12, "\n    ");
            __builder.OpenElement(13, "div");
            __builder.AddAttribute(14, "class", "info");
            __builder.AddAttribute(15, "b-z53xngxdho");
            __builder.OpenElement(16, "div");
            __builder.AddAttribute(17, "class", "product-name");
            __builder.AddAttribute(18, "b-z53xngxdho");
            __builder.OpenElement(19, "b");
            __builder.AddAttribute(20, "b-z53xngxdho");
            __builder.AddContent(21, Product.Name);
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(22, "\n        ");
            __builder.OpenElement(23, "div");
            __builder.AddAttribute(24, "class", "price");
            __builder.AddAttribute(25, "b-z53xngxdho");
            // The price is formatted through the shared ToCurrency helper, called with argument 0.
            __builder.AddContent(26, Product.SellingPrice.ToCurrency(0));
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
