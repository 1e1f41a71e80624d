// Stand-in for what the phone's build generates from App.xaml.
using System;
using System.Windows;

namespace Reflex_TwoHand_jumper_
{
    public partial class App
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/Game;component/App.xaml", UriKind.Relative));
        }
    }
}
