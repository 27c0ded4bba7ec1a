using WelteVel.Shared;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Net.Http;
using Microsoft.JSInterop;
using Microsoft.Extensions.DependencyInjection;
using WelteVel;
using WelteVel.Shared.Toast;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;
using WelteVel.Services;

namespace WelteVel
{
    public class _Imports : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
        }
    }
}
