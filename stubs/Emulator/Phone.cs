// Stand-in for the phone itself: a console program that launches the app, navigates to the page
// that the manifest names, takes taps one a line and prints the page shown after each.
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Reflex_TwoHand_jumper_;

public static class Phone
{
    const string Commands = "commands: tap NAME | bar TEXT | back | away";

    public static App App { get; private set; }
    public static PhoneApplicationPage Page => (PhoneApplicationPage)App.RootFrame.Content;

    /// <summary>Creates the app, raises Launching and navigates to the manifest's NavigationPage.</summary>
    public static void Start()
    {
        App = new App();
        PhoneApplicationService.Current.Launch();
        var manifest = XElement.Load(typeof(App).Assembly.GetManifestResourceStream("Properties/WMAppManifest.xml"));
        var page = manifest.Descendants().First(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage").Value;
        App.RootFrame.Navigate(new Uri("/" + page, UriKind.Relative));
    }

    /// <summary>Carries out one command; false once the app has closed.</summary>
    public static bool Do(string command)
    {
        var words = command.Trim().Split(' ', 2);
        var argument = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "tap" when Page.FindName(argument) is Button button:
                button.Tap();
                break;
            case "bar" when Page.ApplicationBar?.Buttons.Cast<ApplicationBarMenuItem>().Concat(Page.ApplicationBar.MenuItems.Cast<ApplicationBarMenuItem>())
                .FirstOrDefault(item => item.Text == argument) is ApplicationBarMenuItem item:
                item.Tap();
                break;
            case "back" when App.RootFrame.CanGoBack:
                App.RootFrame.GoBack();
                break;
            case "back":
                PhoneApplicationService.Current.Close();
                return false;
            case "away":
                // Unlike a phone, where the app stays deactivated until the user comes back,
                // Activate follows at once here, with no time passing.
                PhoneApplicationService.Current.Deactivate();
                PhoneApplicationService.Current.Activate();
                break;
            default:
                Console.WriteLine(Commands);
                break;
        }
        return true;
    }

    /// <summary>The page as text: its class, each TextBlock's text, each named element that shows a colour.</summary>
    public static string Show()
    {
        var text = new StringBuilder($"[{Page.GetType().Name}]\n");
        void Walk(object element)
        {
            if (element is TextBlock block)
                text.Append($"  {block.Text}\n");
            var brush = (element as Control)?.Background ?? (element as Shape)?.Fill;
            if (element is FrameworkElement { Name: not null } named && brush is SolidColorBrush { Color: var color } && !color.Equals(Colors.Transparent))
                text.Append($"  {named.Name}: {color}\n");
            foreach (var child in (element as Panel)?.Children.Cast<object>() ?? new[] { (element as ContentControl)?.Content })
                if (child != null)
                    Walk(child);
        }
        Walk(Page);
        return text.ToString();
    }

    static void Main()
    {
        Start();
        Console.Write(Show());
        var clock = Stopwatch.StartNew();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Time stands still while a line is awaited, so the ticks due for the whole wait all
            // fire here at once, before the command runs, whereas on a phone a DispatcherTimer
            // ticks as each interval ends.
            DispatcherTimer.Pass(clock.Elapsed);
            clock.Restart();
            if (!Do(line))
                break;
            Console.Write(Show());
        }
    }
}
