// Stand-in for what the phone's build generates from MainPage.xaml: the named fields that the
// code-behind uses, and InitializeComponent.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Reflex_TwoHand_jumper_
{
    public partial class MainPage
    {
        internal Storyboard Storyboard1;
        internal Rectangle rectangle;
        internal Button Tar0;
        internal Button Tar1;
        internal Button Tar2;
        internal Button Tar3;
        internal Button Tar4;
        internal Button Tar5;
        internal Button Tar6;
        internal Button Tar7;
        internal Button Tar8;
        internal Button Tar9;
        internal Button Tar10;
        internal Button Tar11;
        internal Button Tar12;
        internal Button Tar13;
        internal Button Tar14;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/Game;component/MainPage.xaml", UriKind.Relative));
            Storyboard1 = (Storyboard)FindName("Storyboard1");
            rectangle = (Rectangle)FindName("rectangle");
            Tar0 = (Button)FindName("Tar0");
            Tar1 = (Button)FindName("Tar1");
            Tar2 = (Button)FindName("Tar2");
            Tar3 = (Button)FindName("Tar3");
            Tar4 = (Button)FindName("Tar4");
            Tar5 = (Button)FindName("Tar5");
            Tar6 = (Button)FindName("Tar6");
            Tar7 = (Button)FindName("Tar7");
            Tar8 = (Button)FindName("Tar8");
            Tar9 = (Button)FindName("Tar9");
            Tar10 = (Button)FindName("Tar10");
            Tar11 = (Button)FindName("Tar11");
            Tar12 = (Button)FindName("Tar12");
            Tar13 = (Button)FindName("Tar13");
            Tar14 = (Button)FindName("Tar14");
        }
    }
}
