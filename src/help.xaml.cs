/*
 * Code-behind for the help page; its constructor only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Reflex_TwoHand_jumper_
{
    public partial class help : PhoneApplicationPage
    {
        public help()
        {
            InitializeComponent();
        }
    }
}
