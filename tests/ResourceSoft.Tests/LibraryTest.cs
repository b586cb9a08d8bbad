using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FuncCommon;
using Mono.Data.Sqlite;
using ResourceSoft.ResourceLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ResourceSoft.Tests
{
    /// <summary>
    /// Each test starts on a fresh sample library at the path the program uses, with one ResourceHelp
    /// as the main form holds it, and answers and records the dialogs that it shows.
    /// </summary>
    public abstract class LibraryTest : IDisposable
    {
        protected static readonly string Library = SysFunc.GetAppDirectory() + "temp/temp.ln";
        protected static readonly string Work = Path.GetTempPath() + "ResourceSoftTests/";
        protected readonly List<string> Messages = new List<string>();
        protected readonly ResourceHelp Help;
        protected readonly TreeView Tree = new TreeView();
        private readonly Queue<object> replies = new Queue<object>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        protected LibraryTest()
        {
            if (Directory.Exists(Work))
            {
                Directory.Delete(Work, true);
            }
            Directory.CreateDirectory(Work);
            Directory.CreateDirectory(Path.GetDirectoryName(Library));
            File.Delete(Library);
            Exec(File.ReadAllText(SysFunc.GetAppDirectory() + "temp.sql"));
            Help = new ResourceHelp();
            timer.Interval = 50;
            timer.Tick += AnswerDialog;
            timer.Start();
        }

        #region 资源库
        protected static void Exec(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Library))
            {
                connection.Open();
                SqliteCommand cmd = new SqliteCommand(sql, connection);
                foreach (object value in values)
                {
                    cmd.Parameters.Add(new SqliteParameter { Value = value });
                }
                cmd.ExecuteNonQuery();
            }
        }
        protected static List<string> Column(string sql)
        {
            return DBHelpACE.Query(sql).Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
        }
        protected static string WriteFile(string name, string text)
        {
            File.WriteAllText(Work + name, text);
            return Work + name;
        }
        #endregion

        #region 对话框
        /// <summary>
        /// Gives the next questions and file dialogs their answers: a DialogResult, or a path.
        /// </summary>
        protected void Reply(params object[] answers)
        {
            foreach (object answer in answers)
            {
                replies.Enqueue(answer);
            }
        }
        /// <summary>
        /// Ticks inside every modal loop of the test's thread: a message is recorded and closed, a
        /// question or a file dialog takes the next reply, and Cancel once they run out.
        /// </summary>
        private void AnswerDialog(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog == null)
            {
                return;
            }
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo buttons = dialog.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(dialog));
            }
            if (buttons != null && (MessageBoxButtons)buttons.GetValue(dialog) == MessageBoxButtons.OK)
            {
                dialog.DialogResult = DialogResult.OK;
                return;
            }
            object answer = replies.Count > 0 ? replies.Dequeue() : DialogResult.Cancel;
            if (answer is string)
            {
                dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = (string)answer;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            }
            else
            {
                dialog.DialogResult = (DialogResult)answer;
            }
        }
        public void Dispose()
        {
            timer.Stop();
        }
        #endregion

        #region 树
        /// <summary>
        /// Starts as the main form does on its first call, then expands the nodes named by path
        /// through GetAfterExpand and selects the last one.
        /// </summary>
        protected TreeNode Node(params string[] path)
        {
            if (Tree.Nodes.Count == 0)
            {
                Assert.True(Help.GetSoftInfo());
                Help.AddTree(Tree);
            }
            TreeNodeCollection nodes = Tree.Nodes;
            TreeNode node = null;
            foreach (string name in path)
            {
                node = nodes.Cast<TreeNode>().First(n => n.Text == name);
                Help.GetAfterExpand(Tree, new TreeViewEventArgs(node));
                for (int i = 0; i < 500 && node.Nodes.ContainsKey("VIRT"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                nodes = node.Nodes;
            }
            Help.SetTreeNode(node);
            return node;
        }
        protected static List<string> Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
        }
        #endregion
    }
}
