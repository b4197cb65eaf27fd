/*
 * Gives a drive a custom icon by writing an Autorun.inf at the drive's root whose ICON entry names
 * a copy of the chosen icon file, then hides both files, and RestoreDefault deletes them again.
 * FilePath and DriveLetter must be set before those calls, and Restart reboots the machine.
 */
using System.IO;
using System.Diagnostics;


namespace Drive_Icon
{
    class IconChanger
    {
        private string filePath;
        /// <summary>
        /// Joined to file names as-is, so it must end with a separator: "E:\" gives
        /// "E:\Autorun.inf".
        /// </summary>
        private string driveLetter;

        public IconChanger(string filePath,string driveLetter)
        {
            FilePath = filePath;
            DriveLetter = driveLetter;
        }
        public IconChanger() { }
        public void WriteFile()
        {
            DeleteFiles();
            using (StreamWriter writer = new StreamWriter(DriveLetter + "Autorun.inf"))
            {
                writer.WriteLine("[autorun]");
                writer.Write("ICON=Drive.ico");

                // Opening the writer has already created Autorun.inf, so it can be hidden here
                // before the writer closes.
                IconCopyAndRename();
                MakeFilesHidden();
                writer.Close();
            }
        }
        public void Restart()
        {
            Process.Start("ShutDown", "/r");
        }
        private void IconCopyAndRename()
        {
            if (System.IO.File.Exists(DriveLetter + "Drive.ico"))
            {
                System.IO.File.Delete(DriveLetter + "Drive.ico");
            }
            else
           {
               // WriteFile runs DeleteFiles first, so Drive.ico is absent and this branch copies
               // the chosen file.
               System.IO.File.Copy(FilePath, DriveLetter + "Drive.ico");
           }           
        }
        public void RestoreDefault()
        {
            // Deletes nothing unless both files exist.
            if (System.IO.File.Exists(DriveLetter + "Drive.ico") && System.IO.File.Exists(DriveLetter + "Autorun.inf"))
            {
                System.IO.File.Delete(DriveLetter + "Drive.ico");
                System.IO.File.Delete(DriveLetter + "Autorun.inf");
            }
        }
        private void MakeFilesHidden()
        {
            // Setting Hidden replaces the file's other attributes rather than adding to them.
            System.IO.File.SetAttributes(DriveLetter + "Autorun.inf", System.IO.FileAttributes.Hidden);
            System.IO.File.SetAttributes(DriveLetter + "Drive.ico", System.IO.FileAttributes.Hidden);
        }
        private void DeleteFiles()
        {
            if (System.IO.File.Exists(DriveLetter + "Autorun.inf") || System.IO.File.Exists(DriveLetter + "Drive.ico"))
            {
                System.IO.File.Delete(DriveLetter + "Drive.ico");
                System.IO.File.Delete(DriveLetter + "Autorun.inf");
            }
        }
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }
        public string DriveLetter
        {
            get { return driveLetter; }
            set { driveLetter = value; }
        }
    }
}
