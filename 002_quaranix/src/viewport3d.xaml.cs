/*
 * A user control that imports a 3D model file into a Helix viewport and enables rotation with a
 * left click. Parts of the model that the file gives no material are drawn light gray. The load
 * click handler only shows its arguments in message boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;

namespace quaranix
{
    /// <summary>
    /// Interaction logic for viewport3d.xaml
    /// </summary>
    public partial class ViewPort3d : UserControl
    {
        // Read file
        public ViewPort3d(String file)
        {
            InitializeComponent();
            ModelVisual3D model = new ModelVisual3D();
            model.Content = Display3d(file);
            viewPort.Children.Add(model);
        }

        Model3D Display3d(string path)
        {
            Model3D device3D = null;
            try
            {

                // The rotate gesture is set before loading, so it stays in place even if the
                // import fails.
                viewPort.RotateGesture = new MouseGesture(MouseAction.LeftClick);
                ModelImporter import = new ModelImporter();
                //Load the 3D model file 
                import.DefaultMaterial = MaterialHelper.CreateMaterial(Colors.LightGray);
                // Any load error is caught below and null is returned, so the viewport then shows
                // no model.
                device3D = import.Load(path);

            }
            catch (Exception e)
            {
                MessageBox.Show("Exception Error : " + e.StackTrace);
            }
            return device3D;
        }

        /// <summary>
        /// Shows the event arguments and then the sender as text, in two separate boxes.
        /// </summary>
        private void Load_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show(e.ToString());
                MessageBox.Show(sender.ToString());
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
    }
}
