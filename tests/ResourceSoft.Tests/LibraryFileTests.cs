/*
 * Each test starts from LibraryTest's fresh sample library and queues dialog answers with Reply
 * before calling ResourceHelp. The answers are taken in the order the dialogs open, and a path
 * fills a file dialog.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ResourceSoft.Tests
{
    /// <summary>
    /// Back up, restore and load the library file, then reload as the main form does.
    /// </summary>
    public class LibraryFileTests : LibraryTest
    {
        [Fact]
        public void BackupCopiesLibraryFile()
        {
            Assert.True(Help.GetSoftInfo());
            // Yes answers the confirming question, and the path answers the file dialog that
            // follows.
            Reply(DialogResult.Yes, Work + "备份.ln");
            Assert.True(Help.BackupResource());
            Assert.Equal(File.ReadAllBytes(Library), File.ReadAllBytes(Work + "备份.ln"));
        }

        [Fact]
        public void RestoreReplacesLibraryWithBackup()
        {
            Assert.True(Help.GetSoftInfo());
            File.Copy(Library, Work + "备份.ln");
            // Emptying Resource after the copy is made means the 春之歌 children can come back only
            // from the backup.
            Exec("delete from Resource");
            Reply(DialogResult.Yes, Work + "备份.ln");
            Assert.True(Help.RestoreResource());
            Assert.Equal(new[] { "绝句", "春晓" }, Texts(Node("春之歌").Nodes));
            // Restoring from the library's own path must still succeed and keep all six rows.
            Reply(DialogResult.Yes, Library);
            Assert.True(Help.RestoreResource());
            Assert.Equal(6, Column("select TitleName from Resource").Count);
        }

        [Fact]
        public void LoadGivesLibraryToStartThatFoundNone()
        {
            File.Copy(Library, Work + "载入.ln");
            File.Delete(Library);
            // With the library file gone GetSoftInfo fails, as at a start that finds none, and
            // LoadResource must still work.
            Assert.False(Help.GetSoftInfo());
            Reply(Work + "载入.ln");
            Assert.True(Help.LoadResource());
            Assert.Equal(new[] { "绝句", "春晓" }, Texts(Node("春之歌").Nodes));
        }

        [Fact]
        public void RestoreAndLoadRefuseOtherExtensionsAndKeepLibrary()
        {
            Assert.True(Help.GetSoftInfo());
            // The file is not a library and its extension differs from "ln" in case, so both calls
            // must refuse it and keep the six rows.
            string other = WriteFile("其他.LN", "不是资源库");
            Reply(DialogResult.Yes, other);
            Assert.False(Help.RestoreResource());
            Reply(other);
            Assert.False(Help.LoadResource());
            // Restore asks its question before refusing; load asks nothing, so only its refusal is
            // recorded.
            Assert.Equal(new[] { "确定要还原资源库吗?", "请选择正确的资源文件", "请选择正确的资源文件" }, Messages);
            Assert.Equal(6, Column("select TitleName from Resource").Count);
        }
    }
}
