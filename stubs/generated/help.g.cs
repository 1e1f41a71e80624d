// Stand-in for what the phone's build generates from help.xaml.
using System;
using System.Windows;

namespace Reflex_TwoHand_jumper_
{
    public partial class help
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/Game;component/help.xaml", UriKind.Relative));
        }
    }
}
