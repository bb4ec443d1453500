/*
 * Tests FileHelper's copy and folder-naming rules against real files, and MediaItemGroupHelper's
 * workspace-tray properties against a group double. xUnit creates a new instance for each test, so
 * each file test gets fresh source and target folders under its own temporary root, and Dispose
 * deletes that root with everything in it. When a name is taken, the helpers are expected to
 * append a number in parentheses, counting up from zero past any numbered name that is also taken.
 */
using System;
using System.IO;
using Cyrofen.GoldenGate.PluginCommon;
using Xunit;

namespace PreviewBook.Tests
{
    public class FileHelperTests : IDisposable
    {
        /// <summary>
        /// The guid in the folder name keeps parallel instances and earlier runs from sharing
        /// files.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "PreviewBook.Tests." + Guid.NewGuid().ToString("N"));
        private readonly string _source;
        private readonly string _target;

        public FileHelperTests()
        {
            _source = Directory.CreateDirectory(Path.Combine(_root, "source")).FullName;
            _target = Directory.CreateDirectory(Path.Combine(_root, "target")).FullName;
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        [Fact]
        public void CopyToKeepsTheFileThereAndTakesTheNextFreeName()
        {
            File.WriteAllText(Path.Combine(_source, "photo.jpg"), "new");
            File.WriteAllText(Path.Combine(_target, "photo.jpg"), "old");
            // With photo.jpg and photo(0).jpg both taken, the copy must land in photo(1).jpg and
            // leave both existing files unchanged.
            File.WriteAllText(Path.Combine(_target, "photo(0).jpg"), "older");

            Assert.Equal(FileOperatorException.SUCCESSED, FileHelper.CopyToWithCheck(Path.Combine(_source, "photo.jpg"), _target));

            Assert.Equal("old", File.ReadAllText(Path.Combine(_target, "photo.jpg")));
            Assert.Equal("older", File.ReadAllText(Path.Combine(_target, "photo(0).jpg")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(_target, "photo(1).jpg")));

            // the same folder given relative to the current directory
            string currentDirectory = Directory.GetCurrentDirectory();
            // The current directory is process-wide, so the finally block restores it even when
            // the assertion throws.
            Directory.SetCurrentDirectory(_root);
            try
            {
                Assert.Equal(FileOperatorException.SUCCESSED, FileHelper.CopyToWithCheck(Path.Combine(_source, "photo.jpg"), "target"));
            }
            finally
            {
                Directory.SetCurrentDirectory(currentDirectory);
            }
            // The relative target resolves to the same folder, so the next free name after
            // photo(1).jpg is photo(2).jpg.
            Assert.Equal("new", File.ReadAllText(Path.Combine(_target, "photo(2).jpg")));
        }

        [Fact]
        public void CopyToRefusesXmlAndReportsAFailedCopy()
        {
            File.WriteAllText(Path.Combine(_source, "album.xml"), "<album/>");

            Assert.Equal(FileOperatorException.DO_NOT_COPY_FILE, FileHelper.CopyToWithCheck(Path.Combine(_source, "album.xml"), _target));
            // A missing source is reported as COPY_FILE_FAIL instead of being thrown, and neither
            // refused call may leave a file in the target.
            Assert.Equal(FileOperatorException.COPY_FILE_FAIL, FileHelper.CopyToWithCheck(Path.Combine(_source, "missing.jpg"), _target));
            Assert.Empty(Directory.GetFiles(_target));
        }

        [Fact]
        public void GetNewDirectoryNameSkipsFoldersThatExist()
        {
            string free = Path.Combine(_target, "Party");
            Assert.Equal(free, FileHelper.GetNewDirectoryName(free));

            Directory.CreateDirectory(free);
            Directory.CreateDirectory(Path.Combine(_target, "Party(0)"));
            // Party and Party(0) both exist, so the first free name is Party(1); a name that is
            // free comes back unchanged.
            Assert.Equal(Path.Combine(_target, "Party(1)"), FileHelper.GetNewDirectoryName(free));
        }
    }

    public class MediaItemGroupHelperTests
    {
        [Fact]
        public void TheCountAndTheSetterSetTheTrayFlag()
        {
            MediaItemGroupDouble group = new MediaItemGroupDouble();
            // A group with no stored count reports -1 and is not at the tray; a positive count
            // sets the tray flag, zero clears it, and the flag can also be set directly.
            Assert.Equal(-1, MediaItemGroupHelper.GetAtWorkSpaceCount(group));
            Assert.False(MediaItemGroupHelper.AtWorkSpaceTray(group));

            MediaItemGroupHelper.SetAtWorkSpaceCount(group, 2);
            Assert.Equal(2, MediaItemGroupHelper.GetAtWorkSpaceCount(group));
            Assert.True(MediaItemGroupHelper.AtWorkSpaceTray(group));

            MediaItemGroupHelper.SetAtWorkSpaceCount(group, 0);
            Assert.False(MediaItemGroupHelper.AtWorkSpaceTray(group));

            MediaItemGroupHelper.SetAtWorkSpaceTray(group, true);
            Assert.True(MediaItemGroupHelper.AtWorkSpaceTray(group));
        }
    }
}
