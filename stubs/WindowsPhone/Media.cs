// Stand-in for the Windows Phone 8 Silverlight runtime (System.Windows.Media, .Media.Animation,
// .Threading): colours, brushes, the storyboard and the dispatcher timer, with only the members that
// the app, its XAML and the emulator use.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        public override string ToString()
        {
            var color = this;
            return typeof(Colors).GetProperties().FirstOrDefault(p => p.GetValue(null).Equals(color))?.Name ?? $"#{A:X2}{R:X2}{G:X2}{B:X2}";
        }
    }

    public static class Colors
    {
        public static Color Transparent => Color.FromArgb(0, 255, 255, 255);
        public static Color Blue => Color.FromArgb(255, 0, 0, 255);
        public static Color Green => Color.FromArgb(255, 0, 128, 0);
    }

    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }

        public SolidColorBrush(Color color) { Color = color; }

        public Color Color { get; set; }
    }
}

namespace System.Windows.Media.Animation
{
    public class ColorAnimation
    {
        /// <summary>Storyboard.TargetName: the named element whose brush takes the colour.</summary>
        public string TargetName { get; set; }
        public Color To { get; set; }
    }

    /// <summary>Begin sets each animation's To colour on its target's brush at once: no frames are drawn.</summary>
    public class Storyboard
    {
        internal Dictionary<string, object> Names;

        public List<ColorAnimation> Children { get; } = new List<ColorAnimation>();

        public void Begin()
        {
            foreach (var animation in Children)
            {
                var target = Names[animation.TargetName];
                if (((target as Shape)?.Fill ?? (target as Control)?.Background) is SolidColorBrush brush)
                    brush.Color = animation.To;
            }
        }
    }
}

namespace System.Windows.Threading
{
    /// <summary>Time passes only when the emulator or a test calls Pass; each whole Interval raises Tick once.</summary>
    public class DispatcherTimer
    {
        static readonly List<DispatcherTimer> started = new List<DispatcherTimer>();
        TimeSpan elapsed;

        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;

        public void Start()
        {
            if (!started.Contains(this))
                started.Add(this);
        }

        public static void Pass(TimeSpan time)
        {
            foreach (var timer in started.ToList())
                for (timer.elapsed += time; timer.elapsed >= timer.Interval; timer.elapsed -= timer.Interval)
                    timer.Tick?.Invoke(timer, EventArgs.Empty);
        }
    }
}
