/*
 * A user control that plays the given media address as soon as it is constructed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace quaranix
{
    /// <summary>
    /// Interaction logic for Player.xaml
    /// </summary>
    public partial class Player : UserControl
    {
        public Player(string Url)
        {
            InitializeComponent();
            // RelativeOrAbsolute lets both full and relative paths form a Uri.
            this.myMedia.Source = new Uri(Url, UriKind.RelativeOrAbsolute);
            this.myMedia.Play();
        }
    }
}
