/*
 * Runs IconChanger against a fresh temporary directory used as the drive root. xUnit builds a new
 * instance for each test and calls Dispose afterwards, so every test starts with an empty folder,
 * which is deleted recursively at the end.
 */
using System;
using System.IO;
using Xunit;

namespace Drive_Icon
{
    public class IconChangerTests : IDisposable
    {
        /// <summary>
        /// The trailing slash matters because every path below is built by plain string
        /// concatenation.
        /// </summary>
        private string drive = Directory.CreateTempSubdirectory().FullName + "/";

        public void Dispose()
        {
            Directory.Delete(drive, true);
        }

        /// <summary>
        /// Writes the icon as text so the copied Drive.ico can be checked by its content.
        /// </summary>
        private IconChanger ChangeIcon(string iconName, string content)
        {
            File.WriteAllText(drive + iconName, content);
            IconChanger changer = new IconChanger(drive + iconName, drive);
            changer.WriteFile();
            return changer;
        }

        [Fact]
        public void WriteFile_WritesAutorunAndIconCopy()
        {
            ChangeIcon("a.ico", "first");

            Assert.Equal(new[] { "[autorun]", "ICON=Drive.ico" }, File.ReadAllLines(drive + "Autorun.inf"));
            Assert.Equal("first", File.ReadAllText(drive + "Drive.ico"));
        }

        [Fact]
        public void WriteFile_SecondChangeReplacesIcon()
        {
            ChangeIcon("a.ico", "first");
            ChangeIcon("b.ico", "second");

            Assert.Equal("second", File.ReadAllText(drive + "Drive.ico"));
        }

        [Fact]
        public void RestoreDefault_RemovesBothFiles()
        {
            ChangeIcon("a.ico", "first").RestoreDefault();

            Assert.False(File.Exists(drive + "Autorun.inf"));
            Assert.False(File.Exists(drive + "Drive.ico"));
        }

        /// <summary>
        /// The expected behaviour is that an Autorun.inf left without a Drive.ico is not deleted.
        /// An empty icon path is passed because restoring does not use it.
        /// </summary>
        [Fact]
        public void RestoreDefault_WithOnlyAutorun_RemovesNothing()
        {
            File.WriteAllText(drive + "Autorun.inf", "[autorun]");

            new IconChanger("", drive).RestoreDefault();

            Assert.True(File.Exists(drive + "Autorun.inf"));
        }
    }
}
