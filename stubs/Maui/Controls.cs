// Stands in for .NET MAUI controls (Microsoft.Maui.Controls): the elements the app's code and .xaml files use.
// Showing an element (a page on the activity, a popup on a page) is what MAUI's platform handlers do; here Show/Hide.
using System.ComponentModel;
using System.Globalization;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }

    public interface IAnimatable
    {
        void BatchBegin();
        void BatchCommit();
    }

    public class Element
    {
        public Element? Parent { get; set; }

        // The services of the window the element is shown in.
        internal IServiceProvider? Services { get; private set; }

        internal virtual void Show(IServiceProvider services) => Services = services;

        internal virtual void Hide()
        {
        }
    }

    public class VisualElement : Element, IAnimatable
    {
        public Color? BackgroundColor { get; set; }

        // Property changes are not batched here: nothing listens to them.
        public void BatchBegin()
        {
        }

        public void BatchCommit()
        {
        }
    }

    public class View : VisualElement
    {
    }

    public class Page : VisualElement
    {
    }

    [ContentProperty(nameof(Content))]
    public class ContentPage : Page
    {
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

        internal override void Show(IServiceProvider services)
        {
            base.Show(services);
            Content?.Show(services);
        }

        internal override void Hide() => Content?.Hide();
    }

    public class Application : Element
    {
        public Application() => Current = this;

        public static Application? Current { get; set; }

        public Page? MainPage { get; set; }

        public ResourceDictionary Resources { get; set; } = new();
    }

    public class ResourceDictionary : Dictionary<string, object>
    {
    }

    [ContentProperty(nameof(Setters))]
    public class Style
    {
        public Type? TargetType { get; set; }

        public IList<Setter> Setters { get; } = new List<Setter>();
    }

    public class Setter
    {
        /// <summary>
        /// The property's name as a string; in MAUI, Setter.Property is a BindableProperty.
        /// </summary>
        public string? Property { get; set; }

        public object? Value { get; set; }
    }

    public class Label : View
    {
        public Color? TextColor { get; set; }

        public string? FontFamily { get; set; }
    }

    public class Button : View
    {
        public Color? TextColor { get; set; }

        public string? FontFamily { get; set; }

        public Thickness Padding { get; set; }
    }

    public class TimePicker : View
    {
        public Color? TextColor { get; set; }
    }
}

namespace Microsoft.Maui.Controls.Internals
{
    // A {DynamicResource Key} kept as a setter value.
    public class DynamicResource(string key)
    {
        public string Key { get; } = key;
    }
}

namespace Microsoft.Maui
{
    [TypeConverter(typeof(Converters.ThicknessTypeConverter))]
    public readonly struct Thickness(double left, double top, double right, double bottom)
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        public double Left { get; } = left;
        public double Top { get; } = top;
        public double Right { get; } = right;
        public double Bottom { get; } = bottom;
    }
}

namespace Microsoft.Maui.Converters
{
    // "10" (all sides), "14,10" (horizontal, vertical) or "1,2,3,4" (left, top, right, bottom).
    public class ThicknessTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value)
        {
            var n = ((string)value).Split(',').Select(part => double.Parse(part, CultureInfo.InvariantCulture)).ToArray();
            // Three parts fall to the default arm and fail with an index error, and more than four
            // use only the first four; MAUI's converter rejects such strings with an
            // InvalidOperationException.
            return n.Length switch
            {
                1 => new Thickness(n[0]),
                2 => new Thickness(n[0], n[1]),
                _ => new Thickness(n[0], n[1], n[2], n[3]),
            };
        }
    }
}
