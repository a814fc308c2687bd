/*
 * A user control that only builds the content defined in its XAML and has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace quaranix
{
    /// <summary>
    /// Interaction logic for WMPlayer.xaml
    /// </summary>
    public partial class WMPlayer : UserControl
    {
        public WMPlayer()
        {
            InitializeComponent();
        }
    }
}
