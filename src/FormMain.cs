/*
 * Hosts one ResourceHelp for the window's whole life and passes the tree's expand and select
 * events and each menu command to it. Loading clears the tree and stops if the product info can't
 * be read. It then closes the window unless the build is a test build, the machine is registered,
 * or a code typed now is accepted. After that it applies any stored colour and fills the tree. A
 * restore or load that succeeds runs the same sequence again, and selecting a level-2 node fetches
 * that resource and hands its temporary file to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ResourceSoft.ResourceLib;

namespace ResourceSoft
{
    /// <summary>
    /// The main window: the resource tree and one menu. Every job is ResourceHelp's.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared by every handler; its aModel and bDelNode carry state from one call to the next,
        /// and aModel is read only after GetSoftInfo has succeeded.
        /// </summary>
        private ResourceHelp aResourceHelp = new ResourceHelp();

        public FormMain()
        {
            InitializeComponent();
        }

        #region 加载
        private void FormMain_Load(object sender, EventArgs e)
        {
            LoadResourceTree();
        }
        /// <summary>
        /// Reads the product info, checks the registration and fills the tree. Runs on load and
        /// after a restore or load of the library.
        /// </summary>
        private void LoadResourceTree()
        {
            // Cleared first, so a reload after a restore or load keeps none of the old library's
            // nodes, and an early return leaves the tree empty.
            treeView1.Nodes.Clear();
            if (!aResourceHelp.GetSoftInfo())
            {
                return;
            }
            // Short-circuit order matters: registration is checked only outside a test build, and
            // the code prompt appears only when the stored registration fails, so a cancelled or
            // wrong code closes the form.
            if (!aResourceHelp.bIsTest && !aResourceHelp.IsRegister() && !Register())
            {
                this.Close();
                return;
            }
            // An empty stored colour keeps the default background; otherwise it is the HTML colour
            // string that UpdateColor saved, such as "#FF0000".
            if (!String.IsNullOrEmpty(aResourceHelp.aModel.Color))
            {
                this.BackColor = ColorTranslator.FromHtml(aResourceHelp.aModel.Color);
            }
            aResourceHelp.AddTree(treeView1);
        }
        private Boolean Register()
        {
            // Cancelling the input box gives an empty string, which IsRight rejects.
            return aResourceHelp.IsRight(Interaction.InputBox("请输入注册码", "软件注册", ""));
        }
        #endregion
        #region 树
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            aResourceHelp.GetAfterExpand(sender, e);
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Recorded before the checks, so the menu commands act on the latest selection at any
            // level.
            aResourceHelp.SetTreeNode(e.Node);
            // The selection that DelResource's node removal causes opens nothing.
            if (e.Node.Level != 2 || aResourceHelp.bDelNode || !aResourceHelp.GetResource())
            {
                return;
            }
            try
            {
                // A file with no program to open it throws here; the message is shown and the form
                // keeps running.
                Process.Start(aResourceHelp.aModel.TempName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region 菜单
        private void 导入资源ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aResourceHelp.ImportResource();
        }
        private void 导出资源ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aResourceHelp.ExportResource();
        }
        private void 删除资源ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aResourceHelp.DelResource();
            // Cleared after the delete; if it stayed set, no later level-2 selection would open
            // anything.
            aResourceHelp.bDelNode = false;
        }
        private void 备份资源库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aResourceHelp.BackupResource();
        }
        private void 还原资源库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads only on success, since a refused file leaves the current library as it was.
            if (aResourceHelp.RestoreResource())
            {
                LoadResourceTree();
            }
        }
        private void 载入资源库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (aResourceHelp.LoadResource())
            {
                LoadResourceTree();
            }
        }
        private void 改变主色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            // The background changes only when the dialog is confirmed and the colour is stored;
            // FromHtml reads that string back at the next load.
            if (dialog.ShowDialog() == DialogResult.OK && aResourceHelp.UpdateColor(ColorTranslator.ToHtml(dialog.Color)))
            {
                this.BackColor = dialog.Color;
            }
        }
        private void 软件注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The result is ignored, so a wrong code here does not close the form as it does at
            // load.
            Register();
        }
        #endregion
    }
}
