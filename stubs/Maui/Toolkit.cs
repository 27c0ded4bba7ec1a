// Stands in for CommunityToolkit.Maui (Popup v1 API, toolkit <= 11.x): UseMauiCommunityToolkit, Popup, ShowPopupAsync and
// the colour extensions WithRed/WithGreen/WithBlue.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui
{
    public static class AppBuilderExtensions
    {
        // The toolkit registers its platform handlers here; the stand-in's controls need none.
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
    }
}

namespace CommunityToolkit.Maui.Views
{
    [ContentProperty(nameof(Content))]
    public class Popup : Element
    {
        private readonly TaskCompletionSource<object?> _closed = new(TaskCreationOptions.RunContinuationsAsynchronously);
        private View? _content;

        public View? Content
        {
            get => _content;
            set
            {
                _content = value;
                if (value != null) value.Parent = this;
            }
        }

        public void Close(object? result = null)
        {
            if (_closed.TrySetResult(result)) Content?.Hide();
        }

        internal Task<object?> Closed => _closed.Task;

        internal override void Show(IServiceProvider services)
        {
            base.Show(services);
            Content?.Show(services);
        }
    }

    public static class PopupExtensions
    {
        // Shows the popup over the page; completes with the result the popup is closed with.
        public static Task<object?> ShowPopupAsync<TPopup>(this Page page, TPopup popup) where TPopup : Popup
        {
            popup.Parent = page;
            popup.Show(page.Services!);
            return popup.Closed;
        }
    }
}

namespace CommunityToolkit.Maui.Core.Extensions
{
    public static class ColorConversionExtensions
    {
        public static Color WithRed(this Color baseColor, double newR) => new((float)newR, baseColor.Green, baseColor.Blue, baseColor.Alpha);

        public static Color WithGreen(this Color baseColor, double newG) => new(baseColor.Red, (float)newG, baseColor.Blue, baseColor.Alpha);

        public static Color WithBlue(this Color baseColor, double newB) => new(baseColor.Red, baseColor.Green, (float)newB, baseColor.Alpha);
    }
}
