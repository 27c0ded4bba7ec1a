/*
 * Renders a horizontal list of product categories as clickable tiles. Categories whose Active flag
 * is false are skipped. The tile whose Id matches ProductCategorySelected gets an "active" class.
 * A click does not change the selection here; it only passes the clicked category to the parent
 * through OnClick. The parent must update ProductCategorySelected and re-render for the highlight
 * to move.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace WelteVel.Pages.Components.HomePage
{
    public class CategoryScroller : ComponentBase
    {
        [Parameter] public IEnumerable<ProductCategoryDto> ProductCategories { get; set; } = Enumerable.Empty<ProductCategoryDto>();
        [Parameter] public ProductCategoryDto ProductCategorySelected { get; set; } = new ProductCategoryDto();
        /// <summary>
        /// Raised with the clicked category. If no handler is bound, InvokeAsync completes without
        /// doing anything.
        /// </summary>
        [Parameter] public EventCallback<ProductCategoryDto> OnClick { get; set; }

        private async Task HandleOnClick(ProductCategoryDto productCategory)
        {
            await OnClick.InvokeAsync(productCategory);
        }

        private string GetClassActive(ProductCategoryDto cate)
        {
            // Matching is by Id only, so a different instance of the same category still
            // highlights. A null selection highlights nothing.
            if ((ProductCategorySelected is null) || (cate.Id != ProductCategorySelected.Id)){return string.Empty;}
            return "active";
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // With no categories, the container div is not rendered at all, not even empty.
            if (ProductCategories.Any()){
                __builder.OpenElement(0, "div");
                __builder.AddAttribute(1, "id", "category-container");
                __builder.AddAttribute(2, "b-9gy6f52q9d");
                // Sequence numbers repeat on each iteration because they identify the source
                // position, not the item, so the renderer diffs tiles by their position in the
                // list.
                foreach (var cate in ProductCategories){
                    if(cate.Active){
                        __builder.OpenElement(3, "div");
                        // The lambda captures this iteration's cate, so each tile reports its own
                        // category.
                        __builder.AddAttribute(4, "onclick", EventCallback.Factory.Create(this, () => HandleOnClick(cate)));
                        __builder.AddAttribute(5, "class", $"category-item {this.GetClassActive(cate)}");
                        __builder.AddAttribute(6, "b-9gy6f52q9d");
                        __builder.OpenElement(7, "div");
                        __builder.AddAttribute(8, "class", "image");
                        __builder.AddAttribute(9, "b-9gy6f52q9d");
                        __builder.OpenElement(10, "img");
                        __builder.AddAttribute(11, "src", cate.Avatar);
                        __builder.AddAttribute(12, "alt");
                        __builder.AddAttribute(13, "b-9gy6f52q9d");
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.AddMarkupContent(14, "\n                ");
                        __builder.OpenElement(15, "div");
                        __builder.AddAttribute(16, "class", "heading");
                        __builder.AddAttribute(17, "b-9gy6f52q9d");
                        __builder.OpenElement(18, "div");
                        __builder.AddAttribute(19, "class", "name");
                        __builder.AddAttribute(20, "b-9gy6f52q9d");
                        __builder.AddContent(21, cate.Name);
                        __builder.CloseElement();
                        __builder.CloseElement();
                        __builder.CloseElement();
                    }
                }
                __builder.CloseElement();
            }
        }
    }
}
