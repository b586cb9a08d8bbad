/*
 * Checks startup and tree loading: GetSoftInfo reading the library's settings or failing when the
 * library file is gone, AddTree listing the sections, and expanding nodes to load texts and then
 * titles, all in Index order.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ResourceSoft.Tests
{
    /// <summary>
    /// The start and the tree.
    /// </summary>
    public class StartTests : LibraryTest
    {
        [Fact]
        public void SampleLibraryStartsInTrialAndListsSectionsInIndexOrder()
        {
            Assert.True(Help.GetSoftInfo());
            // The sample library starts in trial mode with ResourceSort set to the courseware
            // value.
            Assert.True(Help.bIsTest);
            Assert.Equal("课件", Help.aModel.ResourceSort);
            Help.AddTree(Tree);
            Assert.Equal(new[] { "春之歌", "夏之歌" }, Texts(Tree.Nodes));
            // An unexpanded section holds a child keyed VIRT.
            Assert.True(Tree.Nodes[0].Nodes.ContainsKey("VIRT"));
        }

        [Fact]
        public void LessonPlanSortExtendsTempFileName()
        {
            // Switching ResourceSort to the lesson-plan value adds .doc before .txt in the temp
            // name.
            Exec("update AccessInfo set ResourceSort = ?", "教案");
            Node("春之歌", "绝句", "课文");
            Assert.True(Help.GetResource());
            Assert.EndsWith("Temp.doc.txt", Help.aModel.TempName);
        }

        [Fact]
        public void MissingLibraryFailsWithItsMessage()
        {
            File.Delete(Library);
            Assert.False(Help.GetSoftInfo());
            Assert.Equal(new[] { "未找到资源库!" }, Messages);
        }

        [Fact]
        public void ExpandLoadsTextsThenTitlesInIndexOrder()
        {
            Assert.Equal(new[] { "绝句", "春晓" }, Texts(Node("春之歌").Nodes));
            TreeNode text = Node("春之歌", "绝句");
            Assert.Equal(new[] { "课文", "生字" }, Texts(text.Nodes));
            // Titles are leaves: none of them has children after its text is expanded.
            Assert.True(text.Nodes.Cast<TreeNode>().All(n => n.Nodes.Count == 0));
        }

        [Fact]
        public void TextUnderEarlierSectionShowsItsOwnTitles()
        {
            // Expanding a later section must not change what a text of the earlier section lists.
            Node("春之歌");
            Node("夏之歌");
            Assert.Equal(new[] { "课文", "生字" }, Texts(Node("春之歌", "绝句").Nodes));
        }
    }
}
