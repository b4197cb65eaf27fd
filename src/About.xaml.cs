/*
 * Dialog window with information text. Clicking either the label or the logo opens the same fixed
 * web address in a browser process, and the OK button closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Diagnostics;

namespace Drive_Icon
{
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
        }

        private void lblRP_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Starts a specific browser executable by name instead of opening the address with the
            // system's default handler.
            System.Diagnostics.Process.Start("IExplore.exe", "http://www.tech-news.example");
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RPlogo2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("IExplore.exe", "http://www.tech-news.example");
        }
    }
}
