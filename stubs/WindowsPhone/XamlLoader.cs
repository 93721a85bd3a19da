// Stand-in for the Windows Phone 7.1 SDK: the XAML loading behind Application.LoadComponent and the
// frame's navigation, for the project's own views. It builds the object tree: elements by xmlns,
// attribute values converted to the property's type, x:Name for FindName, x:Key resources,
// {StaticResource}, event attributes bound to the root's methods, property elements and content.
// {Binding} and templates are kept, not evaluated; layout and look, which the stand-in does not
// hold, are skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace System.Windows
{
    static class XamlLoader
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly string[] PresentationNamespaces =
        {
            "System.Windows", "System.Windows.Controls", "System.Windows.Controls.Primitives", "System.Windows.Shapes",
            "System.Windows.Media", "System.Windows.Media.Animation", "System.Windows.Data"
        };

        public static XElement Read(Assembly assembly, string path)
        {
            using (var stream = assembly.GetManifestResourceStream(path))
            {
                if (stream == null) throw new InvalidOperationException("No " + path + " in " + assembly.GetName().Name);
                return XElement.Load(stream);
            }
        }

        public static string ClassName(XElement xaml) { return (string)xaml.Attribute(X + "Class"); }

        public static void Load(object root, XElement xaml)
        {
            var names = new Dictionary<string, object>();
            Fill(root, xaml, root, names);
            foreach (var timeline in names.Values.OfType<Storyboard>().SelectMany(s => s.Children))
                timeline.Target = names[timeline.TargetName];
            var element = root as FrameworkElement;
            if (element != null) element.Names = names;
        }

        static object Create(XElement xaml, object root, Dictionary<string, object> names)
        {
            Type type = Resolve(xaml.Name.NamespaceName, xaml.Name.LocalName);
            object item = Activator.CreateInstance(type);
            if (item is DataTemplate)
                ((DataTemplate)item).Markup = xaml;
            else
                Fill(item, xaml, root, names);
            return item;
        }

        static Type Resolve(string xmlns, string name)
        {
            var namespaces = xmlns.StartsWith("clr-namespace:")
                ? new[] { xmlns.Substring(14).Split(';')[0] }
                : PresentationNamespaces;
            // The assembly an xmlns names is loaded where it is the app's; the phone's are all in this stand-in.
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().ToList();
            int at = xmlns.IndexOf(";assembly=");
            if (at > 0)
                try { assemblies.Insert(0, Assembly.Load(xmlns.Substring(at + 10))); }
                catch (IO.IOException) { }
            var type = assemblies
                .SelectMany(a => namespaces.Select(n => a.GetType(n + "." + name)))
                .FirstOrDefault(t => t != null);
            if (type == null) throw new InvalidOperationException("Unknown element " + name + " in " + xmlns);
            return type;
        }

        static void Fill(object item, XElement xaml, object root, Dictionary<string, object> names)
        {
            foreach (var attribute in xaml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name.Namespace == X && name == "Name")
                    names[attribute.Value] = item;
                else if (attribute.Name.Namespace == XNamespace.None)
                    SetMember(item, xaml, name, attribute.Value, root);
            }

            foreach (var child in xaml.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    AddContent(item, Create(child, root, names), child);
                    continue;
                }
                var property = item.GetType().GetProperty(child.Name.LocalName.Substring(dot + 1));
                // A property element naming a property the type lacks is skipped silently, as are
                // unknown attributes in SetMember; the phone's XAML parser reports both as parse
                // errors.
                if (property == null) continue;
                var current = property.GetValue(item);
                foreach (var valueXaml in child.Elements())
                {
                    var value = Create(valueXaml, root, names);
                    if (current is IList || current is ResourceDictionary)
                        AddContent(current, value, valueXaml);
                    else
                        property.SetValue(item, value);
                }
            }
        }

        static void AddContent(object parent, object item, XElement xaml)
        {
            if (parent is ResourceDictionary)
            {
                ((ResourceDictionary)parent).Add((string)xaml.Attribute(X + "Key") ?? (string)xaml.Attribute(X + "Name"), item);
                return;
            }
            if (parent is IList)
            {
                ((IList)parent).Add(item);
                return;
            }
            foreach (var name in new[] { "Children", "Items", "Content", "Child" })
            {
                var property = parent.GetType().GetProperty(name);
                if (property == null) continue;
                var list = property.GetValue(parent) as IList;
                if (list != null) list.Add(item);
                else property.SetValue(parent, item);
                return;
            }
            throw new InvalidOperationException(parent.GetType().Name + " takes no content");
        }

        static void SetMember(object item, XElement xaml, string name, string text, object root)
        {
            if (text.StartsWith("{Binding")) return;

            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                // An attached property: the owner's static Set method, where it has one.
                var owner = Resolve(xaml.Name.NamespaceName, name.Substring(0, dot));
                var setter = owner.GetMethod("Set" + name.Substring(dot + 1));
                if (setter != null)
                    setter.Invoke(null, new[] { item, Convert(text, setter.GetParameters()[1].ParameterType, root) });
                return;
            }

            var eventInfo = item.GetType().GetEvent(name);
            if (eventInfo != null)
            {
                var handler = root.GetType().GetMethod(text, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                eventInfo.AddEventHandler(item, Delegate.CreateDelegate(eventInfo.EventHandlerType, root, handler));
                return;
            }

            var property = item.GetType().GetProperty(name);
            if (property == null) return;
            property.SetValue(item, Convert(text, property.PropertyType, root));
        }

        static object Convert(string text, Type type, object root)
        {
            if (text.StartsWith("{StaticResource "))
            {
                string key = text.Substring(16).TrimEnd('}').Trim();
                var element = root as FrameworkElement;
                // Looks only in the root's own resources and then the application's with its
                // theme, unlike Silverlight, which also searches the resources of each element
                // between the one being set and the root, so a resource declared on a nested
                // element is not found here.
                return element != null && element.Resources.Contains(key) ? element.Resources[key] : Application.Current.Resources[key];
            }

            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(object)) return text;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(Uri)) return new Uri(text, UriKind.RelativeOrAbsolute);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            // Geometry text is not parsed: every geometry attribute gives an empty Geometry, where
            // Silverlight builds the shape the path markup describes.
            if (type == typeof(Geometry)) return new Geometry();
            if (type == typeof(Brush) || type == typeof(SolidColorBrush)) return new SolidColorBrush((Color)Convert(text, typeof(Color), root));
            if (type == typeof(Color))
            {
                if (!text.StartsWith("#")) return typeof(Colors).GetProperty(text).GetValue(null);
                uint argb = uint.Parse(text.Substring(1), NumberStyles.HexNumber) | (text.Length == 7 ? 0xFF000000 : 0);
                return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
            }
            if (type == typeof(Thickness))
            {
                var v = text.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                return v.Length == 1 ? new Thickness(v[0]) : v.Length == 2 ? new Thickness(v[0], v[1], v[0], v[1]) : new Thickness(v[0], v[1], v[2], v[3]);
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
