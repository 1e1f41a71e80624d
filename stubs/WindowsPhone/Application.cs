// Stand-in for the Windows Phone 8 Silverlight runtime (System.Windows): the application, its XAML
// reader, the message box and the base elements, with only the members that the app, its XAML and
// the emulator use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Windows.Interop;
using System.Windows.Media;

namespace System.Windows
{
    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        /// <summary>
        /// Nothing in this stub raises UnhandledException, while on the phone the runtime raises it
        /// for exceptions that the app leaves uncaught.
        /// </summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Reads the XAML at resourceLocator from the component's assembly and builds it onto the
        /// component: elements, x:Name'd ones in its name scope, plain properties and event handlers.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var path = resourceLocator.OriginalString.Split(";component/").Last().TrimStart('/');
            using var stream = component.GetType().Assembly.GetManifestResourceStream(path);
            var names = new Dictionary<string, object>();
            Build(XElement.Load(stream), component, component, names);
            if (component is FrameworkElement root)
                root.Names = names;
        }

        static object Build(XElement xaml, object target, object component, Dictionary<string, object> names)
        {
            var type = target.GetType();
            foreach (var attribute in xaml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName.Split('.').Last();
                if (name == "Name")
                    names[attribute.Value] = target;
                var property = type.GetProperty(name);
                var handler = type.GetEvent(name);
                if (property != null)
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                else if (handler != null)
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component,
                        component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)));
            }
            foreach (var child in xaml.Elements())
            {
                var local = child.Name.LocalName;
                var isPropertyElement = local.Contains('.');
                var slot = isPropertyElement ? type.GetProperty(local.Split('.').Last())
                    : type.GetProperty("Children") ?? type.GetProperty("Content");
                if (slot == null)
                    continue; // layout, such as a Grid's row and column definitions
                var values = isPropertyElement ? child.Elements() : new[] { child };
                foreach (var value in values.Select(x => Build(x, Activator.CreateInstance(
                    typeof(Application).Assembly.GetTypes().Single(t => t.Name == x.Name.LocalName)), component, names)))
                {
                    if (slot.GetValue(target) is IList list)
                        list.Add(value);
                    else
                        slot.SetValue(target, value);
                }
            }
            if (target is Media.Animation.Storyboard storyboard)
                storyboard.Names = names;
            return target;
        }

        /// <summary>
        /// Colours are found only by name among the three in Colors, so a hex value such as
        /// #FF0000FF finds no property and throws here, while XAML on the phone accepts it.
        /// </summary>
        static object Convert(string value, Type type) =>
            type == typeof(Uri) ? new Uri(value, UriKind.RelativeOrAbsolute)
            : type == typeof(Color) ? typeof(Colors).GetProperty(value).GetValue(null)
            : type == typeof(Brush) ? new SolidColorBrush((Color)Convert(value, typeof(Color)))
            : type.IsEnum ? Enum.Parse(type, value)
            : System.Convert.ChangeType(value, type, Globalization.CultureInfo.InvariantCulture);
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs { }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    /// <summary>
    /// Only OK exists here, while Silverlight's MessageBoxResult also has None and Cancel.
    /// </summary>
    public enum MessageBoxResult { OK }

    /// <summary>Writes the message on the console and answers OK.</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            // Nothing is shown and the call returns at once, while on the phone Show opens a modal
            // box and waits for the user.
            Console.WriteLine("MessageBox: " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }

    public class UIElement { }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }
        public IList Resources { get; } = new List<object>();

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}
