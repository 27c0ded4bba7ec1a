/*
 * Wraps its child content in a div with class "tag" and an inline background colour taken from
 * Color; a null Color leaves "background-color: " with no value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace WelteVel.Shared;

public class Tag : ComponentBase
{
    [Parameter] public string Color { get; set; }
    [Parameter] public RenderFragment ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "tag");
        builder.AddAttribute(2, "style", "background-color: " + Color);
        builder.AddAttribute(3, "b-oa5h9ymagz");
        builder.AddContent(4, ChildContent);
        builder.CloseElement();
    }
}
