/*
 * A window that loads a 3D model file through the Helix importer, adds it to its viewport and
 * enables rotation with a left click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;
using System.Windows.Media.Animation;

namespace quaranix
{
    /// <summary>
    /// Interaction logic for View3D.xaml
    /// </summary>
    public partial class View3D : Window
    {
        public View3D(string path)
        {
            InitializeComponent();
            ModelVisual3D model = new ModelVisual3D();
            // Display3d returns null when loading fails, so an empty visual is added and the
            // window still opens.
            model.Content = Display3d(path);
            viewPort.Children.Add(model);
        }
        Model3D Display3d(string path)
        {
            Model3D device3D = null;
            try
            {

                viewPort.RotateGesture = new MouseGesture(MouseAction.LeftClick);
                ModelImporter import = new ModelImporter();
                device3D = import.Load(path);

            }
            catch (Exception e)
            {
                // Only the stack trace is shown here, not the exception message.
                MessageBox.Show("Exception Error : " + e.StackTrace);
            }
            return device3D;
        }
    }
}
