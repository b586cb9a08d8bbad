/*
 * Exercises the resource workflow of Help against a sample library: opening a title into a temp
 * file, exporting it, importing a file as a new title under a text, and deleting a title. Each
 * test selects a tree node through Node, drives one or more Help calls, and then checks the
 * messages raised, the tree's child nodes and the rows of the Resource table. The sample holds six
 * titles, so a count of six after a refused action means no row was added or removed.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ResourceSoft.Tests
{
    /// <summary>
    /// Open, export, import and delete a title.
    /// </summary>
    public class ResourceTests : LibraryTest
    {
        /// <summary>
        /// Joins the text and title names of each row in Index order, so one list shows both which
        /// titles exist and where each one sits.
        /// </summary>
        private const string Titles = "select TextName || '/' || TitleName from Resource order by Index";

        #region 打开与导出
        [Fact]
        public void OpenWritesTitleToTempFile()
        {
            // The sample content of this title is its text and title names separated by a space.
            Node("春之歌", "绝句", "课文");
            Assert.True(Help.GetResource());
            Assert.EndsWith("Temp.txt", Help.aModel.TempName);
            Assert.Equal("绝句 课文", File.ReadAllText(Help.aModel.TempName, Encoding.UTF8));
        }

        [Fact]
        public void WithheldTitleTurnsRedAndLeavesNothingToExport()
        {
            TreeNode node = Node("夏之歌", "荷叶", "课文");
            // For this title GetResource returns false and turns the node red, so ExportResource
            // has nothing to write and the two messages appear in that order.
            Assert.False(Help.GetResource());
            Assert.Equal(Color.Red, node.ForeColor);
            Help.ExportResource();
            Assert.Equal(new[] { "请联系我们获取正式版才可查看该资源!", "没有找到该资源" }, Messages);
        }

        [Fact]
        public void ExportCopiesOpenedTitle()
        {
            Node("夏之歌", "池上", "生字");
            Assert.True(Help.GetResource());
            // The export target path is supplied before ExportResource runs, and the assertion
            // reads the copy back from that same path.
            Reply(Work + "导出.txt");
            Help.ExportResource();
            Assert.Equal("池上 生字", File.ReadAllText(Work + "导出.txt", Encoding.UTF8));
        }
        #endregion

        #region 导入
        [Fact]
        public void ImportAddsTitleAfterItsTextAndShiftsLaterRows()
        {
            TreeNode text = Node("春之歌", "绝句");
            // The file name without its extension becomes the new title name, as the tree and
            // table assertions show.
            Reply(WriteFile("新课.txt", "新课内容"));
            Help.ImportResource();
            Assert.Equal(new[] { "导入成功!" }, Messages);
            Assert.Equal(new[] { "课文", "生字", "新课" }, Texts(text.Nodes));
            // The new title lands right after the last title of its text, at Index 3, and every
            // later row moves down one, so Index stays dense from 1 to 7.
            Assert.Equal(new[] { "绝句/课文", "绝句/生字", "绝句/新课", "春晓/课文", "荷叶/课文", "池上/课文", "池上/生字" }, Column(Titles));
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, Column("select Index from Resource order by Index"));
            // Opening the new node proves that the imported content was stored, not just the row.
            Help.SetTreeNode(text.Nodes[2]);
            Assert.True(Help.GetResource());
            Assert.Equal("新课内容", File.ReadAllText(Help.aModel.TempName, Encoding.UTF8));
        }

        [Fact]
        public void ImportRefusesOtherNodesSameTitleAndNoExtension()
        {
            Node("春之歌");
            // With a section selected, import stops with the first message, and no Reply is given
            // for it.
            Help.ImportResource();
            string sameTitle = WriteFile("课文.txt", "x");
            // This is the second text of the first section, which already has a title of the same
            // name.
            Help.SetTreeNode(Tree.Nodes[0].Nodes[1]);
            Reply(sameTitle);
            Help.ImportResource();
            Node("春之歌", "绝句");
            Reply(sameTitle);
            Help.ImportResource();
            // A file with no extension is refused with the format message.
            Reply(WriteFile("讲义", "x"));
            Help.ImportResource();
            Assert.Equal(new[] { "请选择一节以导入", "添加失败,已存在相同名称的文件", "添加失败,已存在相同名称的文件", "文件格式错误,请重新选择文件!" }, Messages);
            // Six rows means none of the four refused imports added anything.
            Assert.Equal(6, Column(Titles).Count);
        }
        #endregion

        #region 删除
        [Fact]
        public void DeleteRemovesConfirmedTitle()
        {
            // Expanding the text first gives a handle on its child collection, which the removal
            // is then checked against.
            TreeNode text = Node("夏之歌", "池上");
            Node("夏之歌", "池上", "课文");
            // Answering Yes to the confirmation lets DelResource remove the row and set bDelNode.
            Reply(DialogResult.Yes);
            Assert.True(Help.DelResource());
            Assert.True(Help.bDelNode);
            Assert.Equal(new[] { "生字" }, Texts(text.Nodes));
            Assert.DoesNotContain("池上/课文", Column(Titles));
        }

        [Fact]
        public void DeleteKeepsRowWhenCancelledOrNotATitle()
        {
            Node("夏之歌", "池上", "课文");
            Reply(DialogResult.No);
            Assert.False(Help.DelResource());
            Node("夏之歌", "池上");
            // Selecting a text instead of a title fails with its own message, after the No answer
            // above kept the row.
            Assert.False(Help.DelResource());
            Assert.Equal(new[] { "确定要删除吗", "请选择要删除的资源!" }, Messages);
            Assert.Equal(6, Column(Titles).Count);
        }
        #endregion

        [Fact]
        public void TitleWithApostropheIsImportedOpenedAndDeleted()
        {
            TreeNode text = Node("春之歌", "春晓");
            // The sample text here has one title, so the imported one is its second child; the
            // single quote checks that import, open and delete all handle the name.
            Reply(WriteFile("O'Neil.txt", "引号"));
            Help.ImportResource();
            Help.SetTreeNode(text.Nodes[1]);
            Assert.True(Help.GetResource());
            Assert.Equal("引号", File.ReadAllText(Help.aModel.TempName, Encoding.UTF8));
            Reply(DialogResult.Yes);
            Assert.True(Help.DelResource());
            Assert.Equal(6, Column(Titles).Count);
        }
    }
}
