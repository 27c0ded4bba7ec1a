/*
 * Renders the branch information page from the current branch held in GlobalState: an embedded
 * map, opening hours, an email link, the postal address and a formatted phone number. The map,
 * hours and email come from the branch's CustomizeTheme JSON under BranchTheme.customValue, each
 * from a nested text property. The address and phone are read directly from branch fields. Each
 * section pairs a fixed header markup block with a body built from those values, and missing
 * values leave the body empty instead of stopping the render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Text.Json;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using WelteVel.States.Global;
using MelbeLor.Shared.Helpers;

namespace WelteVel.Pages
{
    [Route("/Info")]
    public partial class Info : ComponentBase
    {
        [Parameter]
        public string Tenant { get; set; } = null!;
        [Inject]
        private GlobalState GlobalState { get; set; } = null!;

        /// <summary>
        /// The header constants are emitted as-is through AddMarkupContent. Each holds an inline
        /// SVG icon followed by the section title inside info-head markup.
        /// </summary>
        private const string OpeningHoursHead =
            "<div class=\"info-head\"><div class=\"info-icon\"><svg t=\"1680000969173\" class=\"icon\" viewBox=\"0 0 1024 1024\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" p-id=\"3215\" width=\"200\" height=\"200\"><path d=\"M511.488 0C228.864 0 0 229.376 0 512s228.864 512 511.488 512C794.624 1024 1024 794.624 1024 512s-229.376-512-512.512-512z m21.76 556.416V219.52H438.912v392.32h1.472l243.84 140.8 47.296-81.728-198.144-114.432zM512 921.6A409.472 409.472 0 0 1 102.4 512c0-226.304 183.296-409.6 409.6-409.6 226.304 0 409.6 183.296 409.6 409.6 0 226.304-183.296 409.6-409.6 409.6z\" fill=\"#262626\" p-id=\"3216\"></path></svg></div>"
            + "<div class=\"info-title\">Opening Hours</div></div>";

        private const string EmailHead =
            "<div class=\"info-head\"><div class=\"info-icon\"><svg t=\"1682062807282\" class=\"icon\" viewBox=\"0 0 1024 1024\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" p-id=\"3638\" width=\"200\" height=\"200\"><path d=\"M512.012041 630.535466l415.548448-346.226152c-2.25174-0.409407-4.274694-1.348636-6.610724-1.348636L103.074318 282.960677c-2.287865 0-4.32286 0.927187-6.5746 1.348636L512.012041 630.535466zM958.133584 320.144497c0-3.901411-1.071684-7.513829-2.25174-11.06604L661.313264 554.602446l295.014111 295.074318c0.758608-2.974224 1.806209-5.840075 1.806209-9.055127L958.133584 320.144497zM68.15428 309.042333c-1.143932 3.576294-2.287865 7.140546-2.287865 11.102164l0 520.465099c0 3.251176 1.119849 6.104986 1.854374 9.07921l295.110442-295.098401L68.15428 309.042333zM632.582502 578.492568l-108.697648 90.539229c-3.407714 2.901976-7.622201 4.298777-11.872813 4.298777-4.214487 0-8.453057-1.396802-11.896896-4.298777l-108.601317-90.491063L94.079398 875.963123c2.926058 0.770649 5.828034 1.842333 8.99492 1.842333l817.887488 0c3.227093 0 6.129069-1.059643 9.115334-1.842333L632.582502 578.492568z\" fill=\"#272636\" p-id=\"3639\"></path></svg></div>"
            + "<div class=\"info-title\">Email</div></div>";

        private const string AddressHead =
            "<div class=\"info-head\"><div class=\"info-icon\"><svg t=\"1682062761550\" class=\"icon\" viewBox=\"0 0 1024 1024\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" p-id=\"2632\" width=\"200\" height=\"200\"><path d=\"M512 64C317.92 64 160 221.92 160 416c0 187.36 315.424 520.032 328.832 534.08C494.88 956.448 503.264 960 512 960c0.224 0 0.48 0 0.704 0 8.992 0 17.472-4.192 23.392-10.944l109.216-125.12C790.432 646.176 864 508.928 864 416 864 221.92 706.08 64 512 64zM512 576c-88.384 0-160-71.616-160-160s71.616-160 160-160 160 71.616 160 160S600.384 576 512 576z\" p-id=\"2633\"></path></svg></div>"
            + "<div class=\"info-title\">Address</div></div>";

        private const string BusinessContactHead =
            "<div class=\"info-head\"><div class=\"info-icon\"><svg t=\"1682062852649\" class=\"icon\" viewBox=\"0 0 1024 1024\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" p-id=\"4619\" width=\"200\" height=\"200\"><path d=\"M626.24 773.632l37.888-71.168a64 64 0 0 1 72-32l174.72 43.52a64 64 0 0 1 48.512 62.08v71.936H960V960C465.152 960 64 558.848 64 64h112v0.256h70.4a64 64 0 0 1 62.08 48.512l43.52 174.72A64 64 0 0 1 320 359.488L249.92 396.8a787.136 787.136 0 0 0 376.32 376.832z\" fill=\"#262626\" p-id=\"4620\"></path></svg></div>"
            + "<div class=\"info-title\">Business Contact</div></div>";

        /// <summary>
        /// Builds the page in a single pass. It extracts the three theme strings first, then writes
        /// the map, followed by four info sections inside the main-page div. Sequence numbers 0 to
        /// 41 are fixed and unique per call site, which Blazor needs to diff renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // The page title fragment uses its own builder, so its sequence number 2 is a separate
            // sequence from the outer one.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(2, "Info")));
            builder.CloseComponent();

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "id", "main-page");

            // These default to empty so every section still renders when there is no branch or no
            // theme data.
            string googleMap = string.Empty;
            string openHour = string.Empty;
            string email = string.Empty;
            if (GlobalState?.CurrentBranch != null)
            {
                using JsonDocument? themeDocument = JsonSerializerHelper.Deserialize<JsonDocument>(GlobalState?.CurrentBranch.CustomizeTheme?.ToString() ?? "{}");
                // A default JsonElement has ValueKind Undefined, so the object check below fails
                // when the BranchTheme.customValue path is absent.
                JsonElement customValue = default;
                if (themeDocument != null)
                {
                    if (themeDocument.RootElement.TryGetProperty("BranchTheme", out JsonElement branchTheme) && branchTheme.TryGetProperty("customValue", out JsonElement value))
                    {
                        customValue = value;
                    }
                }
                // Only an object customValue is searched. TryGetProperty throws on other kinds,
                // such as a string or array, so this check guards all three lookups.
                if (customValue.ValueKind == JsonValueKind.Object)
                {
                    // Each value sits under a nested text property. For example,
                    // {"GoogleMap":{"text":"<iframe></iframe>"}} yields that iframe markup.
                    // ToString returns the plain value for a JSON string and the raw JSON text for
                    // other kinds.
                    if (customValue.TryGetProperty("GoogleMap", out JsonElement mapElement) && mapElement.TryGetProperty("text", out JsonElement mapText))
                    {
                        googleMap = mapText.ToString();
                    }
                    if (customValue.TryGetProperty("OpenHour", out JsonElement openHourElement) && openHourElement.TryGetProperty("text", out JsonElement openHourText))
                    {
                        openHour = openHourText.ToString();
                    }
                    if (customValue.TryGetProperty("Email", out JsonElement emailElement) && emailElement.TryGetProperty("text", out JsonElement emailText))
                    {
                        email = emailText.ToString();
                    }
                }
            }

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "map");
            // The MarkupString cast inserts the map text as HTML without encoding, so embed markup
            // stored in the theme renders as real elements.
            builder.AddContent(7, (MarkupString)googleMap);
            builder.CloseElement();

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "info-items-container");

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "info-item-container");
            builder.AddMarkupContent(12, OpeningHoursHead);
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "info-body");
            // Opening hours are also inserted as raw HTML, so any tags in the theme text, such as
            // line breaks, take effect.
            builder.AddContent(15, (MarkupString)openHour);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "info-item-container");
            builder.AddMarkupContent(18, EmailHead);
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "info-body");
            builder.OpenElement(21, "a");
            // Unlike the map and hours, the email is added as encoded text. With no email, the
            // link becomes a bare "mailto:" with no visible text.
            builder.AddAttribute(22, "href", "mailto:" + email);
            builder.AddContent(23, email);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "info-item-container");
            builder.AddMarkupContent(26, AddressHead);
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "info-body");
            // Each address part is null when the branch or its address is missing, and AddContent
            // then renders no text. The literal separators between the parts still render in every
            // case.
            builder.AddContent(29, GlobalState?.CurrentBranch?.Address?.Street);
            builder.AddMarkupContent(30, " <br>\n");
            builder.AddContent(31, GlobalState?.CurrentBranch?.Address?.ProvinceName);
            builder.AddMarkupContent(32, ",\n");
            builder.AddContent(33, GlobalState?.CurrentBranch?.Address?.StateCode);
            builder.AddMarkupContent(34, "\n");
            builder.AddContent(35, GlobalState?.CurrentBranch?.Address?.PostalCode);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "info-item-container");
            builder.AddMarkupContent(38, BusinessContactHead);
            builder.OpenElement(39, "div");
            builder.AddAttribute(40, "class", "info-body");
            // ToPhoneFormat is called only when a branch exists. With no branch, null content is
            // added and the body stays empty.
            ClientBranchDto? currentBranch = GlobalState?.CurrentBranch;
            builder.AddContent(41, currentBranch == null ? null : StringHelper.ToPhoneFormat(currentBranch.Phone));
            builder.CloseElement();
            builder.CloseElement();

            // Closes info-items-container, then the outer main-page div opened at the start.
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
