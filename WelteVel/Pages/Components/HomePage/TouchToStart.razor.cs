/*
 * Shows the start screen: a Bootstrap carousel of banner images taken from GlobalState's theme,
 * plus a "Touch to start" button. The screen stays in the render tree when hidden; Visible only
 * swaps the d-none and d-block display classes, so the parent shows or hides it by changing that
 * parameter. Two separate callbacks let the parent tell a tap on the carousel (OnSecondClick) from
 * a tap on the start button (OnClick).
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using WelteVel.Helpers;
using WelteVel.States.Global;

namespace WelteVel.Pages.Components.HomePage
{
    public class TouchToStart : ComponentBase
    {
        [Parameter] public bool Visible { get; set; }
        [Parameter] public EventCallback OnClick { get; set; }
        [Parameter] public EventCallback OnSecondClick { get; set; }
        /// <summary>
        /// Must be set before the first render, with KioskThemeModel.StartPageBanner populated. The
        /// render loop reads it without a null check.
        /// </summary>
        [Parameter] public GlobalState GlobalState { get; set; }

        private async Task HandleOnClick()
        {
            await OnClick.InvokeAsync();
        }

        public string GetClasses()
        {
            if (!Visible){return "d-none";}
            return "d-block";
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "id", "touch-main-screen");
            __builder.AddAttribute(2, "class", this.GetClasses());
            __builder.AddAttribute(3, "b-jai5e7qjwd");
            __builder.OpenElement(4, "div");
            __builder.AddAttribute(5, "id", "carouselMainSlide");
            // The prev and next buttons sit inside this div, so their clicks bubble up and also
            // raise OnSecondClick.
            __builder.AddAttribute(6, "onclick", EventCallback.Factory.Create(this, () => OnSecondClick.InvokeAsync()));
            __builder.AddAttribute(7, "class", "carousel slide carousel-fade main-touch-slide");
            __builder.AddAttribute(8, "data-bs-ride", "carousel");
            __builder.AddAttribute(9, "b-jai5e7qjwd");
            __builder.OpenElement(10, "div");
            __builder.AddAttribute(11, "class", "carousel-inner");
            __builder.AddAttribute(12, "b-jai5e7qjwd");

            var lstImages = GlobalState.KioskThemeModel.StartPageBanner;
            // Only the first slide gets "active", which Bootstrap needs in order to show a slide
            // at the start. With an empty banner list, the carousel renders no slides.
            for (int i = 0; i < lstImages.Count; i++)
            {
                __builder.OpenElement(13, "div");
                __builder.AddAttribute(14, "class", "carousel-item " + (i == 0 ? "active" : string.Empty));
                // Each slide stays for 5000 ms before the carousel advances.
                __builder.AddAttribute(15, "data-bs-interval", "5000");
                __builder.AddAttribute(16, "b-jai5e7qjwd");
                __builder.OpenElement(17, "img");
                __builder.AddAttribute(18, "class", "w-100 desk-img");
                // Each banner Src is passed through ImageUrlHelper.ToCdnUrl before it is used as
                // the image source.
                __builder.AddAttribute(19, "src", ImageUrlHelper.ToCdnUrl(lstImages[i].Src));
                __builder.AddAttribute(20, "alt");
                __builder.AddAttribute(21, "b-jai5e7qjwd");
                __builder.CloseElement();
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.AddMarkupContent(22, "\n        ");
            __builder.AddMarkupContent(23, "<button class=\"carousel-control-prev\" type=\"button\" data-bs-target=\"#carouselMainSlide\" data-bs-slide=\"prev\" b-jai5e7qjwd><span class=\"carousel-control-prev-icon\" aria-hidden=\"true\" b-jai5e7qjwd></span>\n            <span class=\"visually-hidden\" b-jai5e7qjwd>Previous</span></button>\n        ");
            __builder.AddMarkupContent(24, "<button class=\"carousel-control-next\" type=\"button\" data-bs-target=\"#carouselMainSlide\" data-bs-slide=\"next\" b-jai5e7qjwd><span class=\"carousel-control-next-icon\" aria-hidden=\"true\" b-jai5e7qjwd></span>\n            <span class=\"visually-hidden\" b-jai5e7qjwd>Next</span></button>");
            __builder.CloseElement();
            __builder.AddMarkupContent(25, "\n\n    ");
            // This container is a sibling of the carousel, not a child, so tapping the start
            // button raises only OnClick and never OnSecondClick.
            __builder.OpenElement(26, "div");
            __builder.AddAttribute(27, "class", "touch-action-container");
            __builder.AddAttribute(28, "b-jai5e7qjwd");
            __builder.OpenElement(29, "button");
            __builder.AddAttribute(30, "onclick", EventCallback.Factory.Create(this, HandleOnClick));
            __builder.AddAttribute(31, "class", "touch-button-container");
            __builder.AddAttribute(32, "b-jai5e7qjwd");
            __builder.AddMarkupContent(33, "<img src=\"img/touch.png\" alt b-jai5e7qjwd>\n            Touch to start\n        ");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}
