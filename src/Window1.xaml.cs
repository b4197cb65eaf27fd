/*
 * Fills a list with the machine's logical drives and lets the user pick an .ico file, then passes
 * the icon path and the selected drive to IconChanger to set or restore the drive icon. After
 * either action it offers a restart through a parameterless IconChanger.
 */
using System.IO;
using System.Windows;
using Microsoft.Win32;

namespace Drive_Icon
{
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
            // GetLogicalDrives returns plain strings such as "C:\", which is why SelectedItem can
            // be cast to string later.
            lstDrives.ItemsSource = Directory.GetLogicalDrives();
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Icons (*.ico)|*.ico";
            // ShowDialog returns a nullable bool; a cancelled dialog leaves the previous path in
            // the box.
            if (dialog.ShowDialog() == true)
            {
                txtIcon.Text = dialog.FileName;
            }
        }

        private void btnChange_Click(object sender, RoutedEventArgs e)
        {
            if (txtIcon.Text == "" || lstDrives.SelectedItem == null)
            {
                MessageBox.Show("Choose an icon file and a drive.");
                return;
            }
            new IconChanger(txtIcon.Text, (string)lstDrives.SelectedItem).WriteFile();
            AskRestart();
        }

        private void btnRestore_Click(object sender, RoutedEventArgs e)
        {
            if (lstDrives.SelectedItem == null)
            {
                MessageBox.Show("Choose a drive.");
                return;
            }
            // Restoring needs only a drive, so the icon text is passed as it stands, even when
            // empty.
            new IconChanger(txtIcon.Text, (string)lstDrives.SelectedItem).RestoreDefault();
            AskRestart();
        }

        private void AskRestart()
        {
            if (MessageBox.Show("Restart now so that the icon shows?", "Drive Icon", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                new IconChanger().Restart();
            }
        }

        private void btnAbout_Click(object sender, RoutedEventArgs e)
        {
            About about = new About();
            about.Owner = this;
            about.ShowDialog();
        }
    }
}
