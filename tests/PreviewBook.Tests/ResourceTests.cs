/*
 * Checks that PreviewBook's embedded resources are reachable: the default large thumbnail must sit
 * at the path its pack URI names within the assembly's compiled WPF resources, and the tray button
 * strings must load through ResourceLoader.
 */
using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;
using Cyrofen.GoldenGate.PluginCommon;
using Xunit;

namespace PreviewBook.Tests
{
    public class ResourceTests
    {
        private static readonly Assembly PreviewBook = typeof(PluginLoader).Assembly;

        [Fact]
        public void TheDefaultThumbnailIsWhereItsPackUriPoints()
        {
            // pack://application:,,,/PreviewBook;component/Images/DefaultThumbnailImageLarge.png
            Assert.Equal("PreviewBook", PreviewBook.GetName().Name);

            byte[] image = null;
            // WPF compiles an assembly's XAML and Resource items into the manifest resource named
            // after the assembly plus .g.resources.
            using (Stream resources = PreviewBook.GetManifestResourceStream("PreviewBook.g.resources"))
            using (ResourceReader reader = new ResourceReader(resources))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    // Keys in that resource are stored lower-cased, so the comparison uses the
                    // lower-case form of the path.
                    if ((string)entry.Key == "images/defaultthumbnailimagelarge.png")
                    {
                        MemoryStream copy = new MemoryStream();
                        ((Stream)entry.Value).CopyTo(copy);
                        image = copy.ToArray();
                    }
                }
            }

            Assert.NotNull(image);
            // The first four bytes must match the start of the PNG file signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, new[] { image[0], image[1], image[2], image[3] });
        }

        [Fact]
        public void TheActionItemTitlesLoad()
        {
            foreach (string name in new[] { "CancelMediaButtonTitle", "CancelMediaButtonDescription", "NextMediaButtonTitle", "NextMediaButtonTitle_Description" })
            {
                // The name is the assertion message, so a failure shows which string was empty or
                // missing.
                Assert.False(string.IsNullOrEmpty(ResourceLoader.LoadString(name)), name);
            }
        }
    }
}
