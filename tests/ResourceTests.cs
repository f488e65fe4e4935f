/*
 * Checks the built program's embedded resources through reflection alone, so the tests need no
 * WPF. The theory reads the first bytes of each named sound stream from the Resources class and
 * checks for a wave header. The fact lists the entries of the program's resource table and checks
 * that the window's markup and two images are among them.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using Xunit;

namespace しりとり学習システム.Tests
{
    public class ResourceTests
    {
        // The built program, copied beside the tests. No WPF type is touched: none loads on Linux.
        private static readonly Assembly Program =
            Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "しりとり学習システム.exe"));

        [Theory]
        [InlineData("あたり")]
        [InlineData("はずれ")]
        [InlineData("全問正解")]
        public void SoundPlayedBySoundPlayIsAWave(string name)
        {
            Type resources = Program.GetType("しりとり学習システム.Properties.Resources", true);
            // The property is static, so GetValue takes null as its target.
            using (Stream sound = (Stream)resources.GetProperty(name).GetValue(null))
            {
                byte[] header = new byte[12];
                // ReadExactly throws on a stream shorter than 12 bytes, which fails the test.
                sound.ReadExactly(header);
                // A wave file starts with "RIFF", then four bytes of size, then "WAVE" at bytes 8
                // to 11.
                Assert.Equal("RIFF", Encoding.ASCII.GetString(header, 0, 4));
                Assert.Equal("WAVE", Encoding.ASCII.GetString(header, 8, 4));
            }
        }

        [Fact]
        public void WindowAndFullChainMarkAreBuiltIn()
        {
            using (Stream stream = Program.GetManifestResourceStream("しりとり学習システム.g.resources"))
            using (ResourceReader reader = new ResourceReader(stream))
            {
                // WPF keeps each name lower-case and escaped, as a pack URI's part.
                string[] names = reader.Cast<DictionaryEntry>().Select(entry => Uri.UnescapeDataString((string)entry.Key)).ToArray();
                Assert.Contains("mainwindow.baml", names);
                Assert.Contains("透明なんだからね.png", names);
                Assert.Contains("mark_maru.png", names);
            }
        }
    }
}
