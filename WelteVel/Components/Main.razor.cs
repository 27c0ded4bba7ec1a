/*
 * Root Blazor component whose render tree is built by hand with RenderTreeBuilder. It first
 * renders the toast, notification modal and loading components, then a Router that scans this
 * assembly for routable components. A matched route renders through RouteView with MainLayout as
 * the default layout, and focus then moves to the element matching "h1". An unmatched route
 * renders an alert paragraph inside the same layout. Each builder call takes a fixed sequence
 * number tied to its position, so the diffing step can match frames between renders.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using WelteVel.Shared;
using WelteVel.Shared.Modal;
using WelteVel.Shared.Toast;
using WelteVel.States.Global;
using System.Reflection;

namespace WelteVel
{
    public class Main : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // These overlays are siblings of the Router, not part of any page, so they stay
            // rendered across navigations.
            builder.OpenComponent<Shared.Toast.Toast>(0);
            builder.CloseComponent();
            builder.AddMarkupContent(1, "\n");
            builder.OpenComponent<Shared.Modal.NotificationModal>(2);
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\n");
            builder.OpenComponent<Shared.Loading>(4);
            builder.CloseComponent();
            builder.AddMarkupContent(5, "\n");
            builder.OpenComponent<Router>(6);
            builder.AddComponentParameter(7, "AppAssembly", typeof(Main).Assembly);
            // For each matched route, Found returns a fragment that builds that route's view.
            builder.AddAttribute(8, "Found", (RenderFragment<RouteData>)(routeData => foundBuilder =>
            {
                foundBuilder.OpenComponent<RouteView>(9);
                foundBuilder.AddComponentParameter(10, "RouteData", routeData);
                foundBuilder.AddComponentParameter(11, "DefaultLayout", typeof(Shared.MainLayout));
                foundBuilder.CloseComponent();
                foundBuilder.AddMarkupContent(12, "\n        ");
                foundBuilder.OpenComponent<FocusOnNavigate>(13);
                foundBuilder.AddComponentParameter(14, "RouteData", routeData);
                foundBuilder.AddComponentParameter(15, "Selector", "h1");
                foundBuilder.CloseComponent();
            }));
            builder.AddAttribute(16, "NotFound", (RenderFragment)(notFoundBuilder =>
            {
                notFoundBuilder.OpenComponent<LayoutView>(17);
                notFoundBuilder.AddComponentParameter(18, "Layout", typeof(Shared.MainLayout));
                notFoundBuilder.AddAttribute(19, "ChildContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.AddMarkupContent(20, "<p role=\"alert\">Sorry, there's nothing at this address.</p>");
                }));
                notFoundBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
