// Stands in for .NET MAUI's XAML loader (Microsoft.Maui.Controls.Xaml): InitializeComponent, emitted by Maui.Generator,
// calls LoadFromXaml, which builds at run time the tree the .xaml describes onto the code-behind object.
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Maui.Controls.Internals;

namespace Microsoft.Maui.Controls.Xaml
{
    public static class Extensions
    {
        private const string X = "http://schemas.microsoft.com/winfx/2009/xaml";
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // The CLR namespaces behind each XML namespace (MAUI's XmlnsDefinition attributes); clr-namespace:NS;assembly=A is NS.
        private static readonly Dictionary<string, string[]> XmlNamespaces = new()
        {
            ["http://schemas.microsoft.com/dotnet/2021/maui"] =
                ["Microsoft.Maui.Controls", "Microsoft.Maui.Graphics", "Microsoft.AspNetCore.Components.WebView.Maui"],
            ["http://schemas.microsoft.com/dotnet/2022/maui/toolkit"] = ["CommunityToolkit.Maui.Views"],
        };

        public static TXaml LoadFromXaml<TXaml>(this TXaml view, string xaml)
        {
            Fill(view!, XDocument.Parse(xaml).Root!, view!);
            return view;
        }

        private static object Create(XElement element, object root)
        {
            var type = ResolveType(element.Name);
            if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
            {
                return FromString(element.Value.Trim(), type, element);
            }

            var instance = Activator.CreateInstance(type)!;
            Fill(instance, element, root);
            return instance;
        }

        private static void Fill(object target, XElement element, object root)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name.NamespaceName == X)
                {
                    if (attribute.Name.LocalName == "Name") root.GetType().GetField(attribute.Value, Members)!.SetValue(root, target);
                    continue;
                }

                SetAttribute(target, attribute.Name.LocalName, attribute.Value, element, root);
            }

            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot >= 0)
                {
                    // <Type.Property>: set the property, or add to the collection it holds.
                    var property = target.GetType().GetProperty(child.Name.LocalName[(dot + 1)..])!;
                    var values = child.Elements().Select(e => Create(e, root)).ToList();
                    if (property.CanWrite && values.Count == 1 && property.PropertyType.IsInstanceOfType(values[0]))
                    {
                        property.SetValue(target, values[0]);
                    }
                    else
                    {
                        values.ForEach(v => ((IList)property.GetValue(target)!).Add(v));
                    }
                }
                else
                {
                    AddContent(target, Create(child, root), child);
                }
            }
        }

        private static void AddContent(object target, object value, XElement element)
        {
            if (target is ResourceDictionary resources)
            {
                // A style without x:Key is the implicit style of its target type.
                resources[element.Attribute(XName.Get("Key", X))?.Value ?? ((Style)value).TargetType!.FullName!] = value;
                return;
            }

            var name = target.GetType().GetCustomAttribute<ContentPropertyAttribute>()!.Name;
            var property = target.GetType().GetProperty(name)!;
            if (property.CanWrite)
            {
                property.SetValue(target, value);
            }
            else
            {
                ((IList)property.GetValue(target)!).Add(value);
            }
        }

        private static void SetAttribute(object target, string name, string text, XElement element, object root)
        {
            var type = target.GetType();
            if (type.GetEvent(name) is { } @event)
            {
                var handler = root.GetType().GetMethod(text, Members)!;
                @event.AddEventHandler(target, Delegate.CreateDelegate(@event.EventHandlerType!, root, handler));
                return;
            }

            // An attribute that names no property or event fails here with a
            // NullReferenceException; MAUI reports it as a XamlParseException.
            var property = type.GetProperty(name)!;
            object? value;
            if (text.StartsWith('{'))
            {
                var parts = text.Trim('{', '}').Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                // Only x:Type and DynamicResource are handled; MAUI also handles StaticResource,
                // Binding and its other markup extensions. A DynamicResource outside a setter is
                // read once at load, while MAUI keeps the property tied to the key and updates it
                // when the resource changes.
                value = parts[0] switch
                {
                    "x:Type" => ResolveType(element, parts[1]),
                    // A setter keeps the reference; elsewhere it is looked up in the application's resources.
                    "DynamicResource" when property.PropertyType == typeof(object) => new DynamicResource(parts[1]),
                    "DynamicResource" => Application.Current?.Resources.GetValueOrDefault(parts[1]),
                    _ => throw new NotSupportedException($"Markup extension {parts[0]} in {text}"),
                };
            }
            else if (target is Setter && name == nameof(Setter.Value))
            {
                // The setter's value has the type of the property it sets on the style's target type.
                var targetType = ResolveType(element.Parent!, element.Parent!.Attribute("TargetType")!.Value);
                value = FromString(text, targetType.GetProperty(element.Attribute("Property")!.Value)!.PropertyType, element);
            }
            else
            {
                value = FromString(text, property.PropertyType, element);
            }

            if (value != null) property.SetValue(target, value);
        }

        private static object FromString(string text, Type type, XElement element) =>
            type == typeof(Type) ? ResolveType(element, text)
            : type.IsAssignableFrom(typeof(string)) ? text
            : TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, text)!;

        // "prefix:Name" (or "Name" in the default namespace) as seen from element.
        private static Type ResolveType(XElement element, string qualifiedName)
        {
            var colon = qualifiedName.IndexOf(':');
            var ns = colon < 0 ? element.GetDefaultNamespace() : element.GetNamespaceOfPrefix(qualifiedName[..colon])!;
            return ResolveType(ns + qualifiedName[(colon + 1)..]);
        }

        private static Type ResolveType(XName name)
        {
            var ns = name.NamespaceName;
            // The assembly= part is dropped and only assemblies already loaded are searched, so a
            // type from one not yet loaded is not found; MAUI loads the named assembly.
            var clrNamespaces = ns.StartsWith("clr-namespace:") ? [ns["clr-namespace:".Length..].Split(';')[0]] : XmlNamespaces[ns];
            foreach (var clrNamespace in clrNamespaces)
            {
                // Microsoft.Maui.Graphics (Color) may not be loaded yet when a .xaml first names it.
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Prepend(typeof(Graphics.Color).Assembly))
                {
                    if (assembly.GetType(clrNamespace + "." + name.LocalName) is { } type) return type;
                }
            }

            throw new InvalidOperationException($"XAML type {name} not found.");
        }
    }
}
