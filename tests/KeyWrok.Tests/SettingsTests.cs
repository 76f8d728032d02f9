/*
 * Check the XML settings store, the DES helper and, by starting the built program under mono, that
 * start-up writes the hotkeys into HKey.xml. Xml_Config writes straight to its file, so each check
 * rereads through a new instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using KeyWrok.Lh.Config;
using KeyWrok.Lh.Security;
using Xunit;

namespace KeyWrok.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void XmlConfigReadsWritesEncryptsAndRemovesOnAnExistingFile()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Config />");
            Xml_Config config = new Xml_Config(path);
            config.Write("Window/Size", "613");
            config.Write_Attribute("Window/Size", "unit", "px");
            // The indexer stores the value encrypted: the plain text must not appear in the file.
            config["main"] = "Server=.;Database=Pages";
            Xml_Config reread = new Xml_Config(path);
            Assert.Equal("613", reread.Read("Window/Size"));
            // A missing element or attribute gives the supplied default.
            Assert.Equal("none", reread.Read("Window/Missing", "none"));
            Assert.Equal("px", reread.Read_Attribute("Window/Size", "unit"));
            Assert.Equal("none", reread.Read_Attribute("Window/Size", "missing", "none"));
            Assert.Equal("Server=.;Database=Pages", reread["main"]);
            Assert.DoesNotContain("Database", File.ReadAllText(path));
            reread.Remove("Window/Size");
            Assert.Equal("gone", new Xml_Config(path).Read("Window/Size", "gone"));
            File.Delete(path);
        }

        [Fact]
        public void DesCodecDecodeOfTextThatIsNotBase64GivesNull()
        {
            // The key is eight characters, the length DES needs.
            Assert.Null(DesCodec.Decode("not base64!", "s0000160"));
        }

        [Fact]
        public void StartWritesBothHotkeysIntoHKeyXmlAndDeletesTheSwitchFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The program runs from a copy of the build output so that its files land in a fresh
            // folder.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            // Appended with no separator, so this file sits beside the folder, not inside it.
            string switchFile = folder + "s0003142";
            File.WriteAllText(switchFile, "");
            using (Process program = Process.Start(new ProcessStartInfo("mono", "KeyWrok.exe") { WorkingDirectory = folder, UseShellExecute = false }))
            {
                DateTime end = DateTime.Now.AddSeconds(30);
                // Polls every 200 ms for up to 30 s for the program to delete the file, then kills
                // it.
                while (File.Exists(switchFile) && DateTime.Now < end)
                {
                    Thread.Sleep(200);
                }
                program.Kill();
            }
            Assert.False(File.Exists(switchFile));
            Xml_Config config = new Xml_Config(Path.Combine(folder, "HKey.xml"));
            // The two values match AppKeys.FirstValue and SecondValue.
            Assert.Equal("F8", config.Read("HKey"));
            Assert.Equal("F9", config.Read("s0003122"));
            Directory.Delete(folder, true);
        }
    }
}
