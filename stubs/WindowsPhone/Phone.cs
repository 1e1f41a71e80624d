// Stand-in for the Windows Phone 8 Silverlight runtime (Microsoft.Phone.Controls, .Shell and
// System.Windows.Navigation): the frame, its pages, navigation, the application bar and the
// application service, with only the members that the app, its XAML and the emulator use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
        public ApplicationBar ApplicationBar { get; set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<object> back = new Stack<object>();

        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => back.Count > 0;

        /// <summary>Creates the page whose XAML has the uri's path (its x:Class) and shows it.</summary>
        public bool Navigate(Uri source)
        {
            // Here navigation finishes, Navigated included, before Navigate returns, while on the
            // phone Navigate only starts it and the rest runs asynchronously.
            var assembly = Application.Current.GetType().Assembly;
            using var xaml = assembly.GetManifestResourceStream(source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            var page = (PhoneApplicationPage)Activator.CreateInstance(
                assembly.GetType(XElement.Load(xaml).Attribute(XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml")).Value));
            page.NavigationService = new NavigationService { Frame = this };
            if (Content != null)
                back.Push(Content);
            Show(page);
            return true;
        }

        /// <summary>Shows the previous page instance again.</summary>
        public void GoBack() => Show(back.Pop());

        void Show(object page)
        {
            Content = page;
            // Only Navigated is raised here, while the phone also raises Navigating and calls
            // OnNavigatedFrom and OnNavigatedTo on the pages.
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }
}

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        internal Microsoft.Phone.Controls.PhoneApplicationFrame Frame;

        public bool Navigate(Uri source) => Frame.Navigate(source);
    }

    public class NavigationEventArgs : EventArgs { }

    public class NavigationFailedEventArgs : EventArgs { }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public class LaunchingEventArgs : EventArgs { }

    public class ActivatedEventArgs : EventArgs { }

    public class DeactivatedEventArgs : EventArgs { }

    public class ClosingEventArgs : EventArgs { }

    /// <summary>Raises the application's lifetime events when the emulator says so.</summary>
    public class PhoneApplicationService
    {
        public PhoneApplicationService() { Current = this; }

        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;

        public void Launch() => Launching?.Invoke(this, new LaunchingEventArgs());
        public void Activate() => Activated?.Invoke(this, new ActivatedEventArgs());
        public void Deactivate() => Deactivated?.Invoke(this, new DeactivatedEventArgs());
        public void Close() => Closing?.Invoke(this, new ClosingEventArgs());
    }

    public class ApplicationBar
    {
        public IList Buttons { get; } = new List<object>();
        public IList MenuItems { get; } = new List<object>();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }
        public event EventHandler Click;

        /// <summary>A tap on the item, which raises Click.</summary>
        public void Tap() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
        public Uri IconUri { get; set; }
    }
}
