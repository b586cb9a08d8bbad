/*
 * Exercises colour storage and the registration checks through ResourceHelp on the sample library.
 * Every message box is recorded in Messages, so the tests can assert the exact prompts.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ResourceSoft.Tests
{
    /// <summary>
    /// The colour and the registration, always behind the licence: no valid code is
    /// made, stored or typed here.
    /// </summary>
    public class RegistrationTests : LibraryTest
    {
        [Fact]
        public void ColourIsSavedOnThisMachinesRows()
        {
            // Adds a second AccessInfo row for this machine with a code that doesn't match; the
            // colour must land on that row while the sample row's colour stays empty.
            Exec("insert into AccessInfo (MName, RName) values (?, ?)", Help.aModel.MName, "0");
            Assert.True(Help.GetSoftInfo());
            Assert.False(Help.IsRegister());
            Assert.True(Help.UpdateColor("#FF0000"));
            Assert.Equal(new[] { "", "#FF0000" }, Column("select Color from AccessInfo"));
        }

        [Fact]
        public void JuniorGradeRefusesEmptyAndWrongCodes()
        {
            // Changing the grade turns bIsTest off, so registration applies; the empty code and
            // the wrong code each show their own message and add no AccessInfo row.
            Exec("update AccessInfo set GradeLevel = ?", "初中");
            Assert.True(Help.GetSoftInfo());
            Assert.False(Help.bIsTest);
            Assert.False(Help.IsRegister());
            Assert.False(Help.IsRight(""));
            Assert.False(Help.IsRight("0"));
            Assert.Equal(new[] { "请输入注册码!", "注册失败!请输入正确的注册码" }, Messages);
            Assert.Single(Column("select MName from AccessInfo"));
        }

        [Fact]
        public void JuniorGradeShowsEmptyTitleWithoutMarkingIt()
        {
            // Selecting the empty 课文 node must report it and leave the node's colour unchanged
            // from red.
            Exec("update AccessInfo set GradeLevel = ?", "高中");
            TreeNode node = Node("夏之歌", "荷叶", "课文");
            Assert.False(Help.GetResource());
            Assert.Equal(new[] { "此对象为空!" }, Messages);
            Assert.NotEqual(Color.Red, node.ForeColor);
        }
    }
}
