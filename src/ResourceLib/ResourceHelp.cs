/*
 * Drives the resource library behind a WinForms tree: GetSoftInfo reads the library settings from
 * its database file, AddTree and the expand handlers fill a three-level tree of sections, texts
 * and titles, and the remaining methods open, export, import, delete, back up and replace
 * resources and check registration. All of them read and write one shared Model, aModel, which is
 * both the filter passed to DbResourceACE and the holder of the current record. GetSoftInfo is
 * expected first, since it sets the file dialog filter, bIsTest and RName, and SetTreeNode must
 * supply the selected node before any node operation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;

using FuncCommon;

namespace ResourceSoft.ResourceLib
{
    public class ResourceHelp
    {
        /// <summary>
        /// Name given to placeholder children; a node still holding one has not loaded its real
        /// children.
        /// </summary>
        private const string VIRTUALNODE = "VIRT";
        public Model aModel = new Model();
        /// <summary>
        /// Stays true unless GetSoftInfo finds one of the two grade levels it handles; while true,
        /// a title with empty content turns red when opened.
        /// </summary>
        public bool bIsTest = true;

        private string _resourceSort;
        private TreeNode _treeNode;
        /// <summary>
        /// Set only by GetSoftInfo, for the two resource sorts it knows; otherwise it stays null.
        /// </summary>
        private string _filedialogFilter;

        private string Tempdir;
        private string Tempfile;
        private string DataBaseFile;

        private SoftReg aReg;

        public int InitCode;
        public Boolean bDocOpen=false;
        public Boolean bDelNode=false;

        #region 初始化
        public ResourceHelp()
        {
            // Extracted resources go to Temp\Temp.<type> under the system temp directory; the
            // database is a fixed temp\temp.ln under the application directory, which backup,
            // restore and load copy or replace.
            Tempdir = SysFunc.GetTempDirectory() + "Temp\\";
            Tempfile = Tempdir + "Temp";
            DataBaseFile = SysFunc.GetAppDirectory() + "temp\\temp.ln";
            aReg = new SoftReg();
            aModel.MName = aReg.getMNum();
            
        }

        #endregion
        #region 获取软件信息
        public Boolean GetSoftInfo()
        {
            // Returns false only when the file is absent or the settings table has no rows; the
            // first row supplies every setting.
            if (!DirHelp.IsFileExists(DataBaseFile))
            {
                MessageBox.Show("未找到资源库!");
                return false;
            }
            DataSet ds = DbResourceACE.GetField("SoftInfo", aModel.SoftInfoTable, aModel);
            if (ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("获取软件信息失败!");
                return false;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            aModel.GradeLevel = dr["GradeLevel"].ToString();
            aModel.SubjectName = dr["SubjectName"].ToString();
            aModel.VersionName = dr["VersionName"].ToString();
            aModel.ResourceSort = dr["ResourceSort"].ToString();
            _resourceSort = aModel.ResourceSort;
            if (_resourceSort == "课件")
            {
                _filedialogFilter = "All files(*.*)|*.*";
            }
            else if (_resourceSort == "教案")
            {
                _filedialogFilter = "doc files(*.doc)|*.doc|All files(*.*)|*.*";
                Tempfile += ".doc";
            }

            // Only these two grade levels derive InitCode and the expected RName; other levels
            // keep bIsTest true and leave RName unset, so IsRegister finds no match. Both branches
            // report success.
            if (aModel.GradeLevel == "初中" || aModel.GradeLevel == "高中")
            {
                bIsTest = false;
                InitCode = MySoftHelp.GetInitCode(aModel.GradeLevel, aModel.SubjectName, aModel.VersionName, aModel.ResourceSort);
                aReg.SetInitCode(InitCode);
                aModel.RName = aReg.getRNum();
                return true;
            }
            else
            {
                bIsTest = true;
                return true;
            }

            
        }
        public void SetTreeNode(TreeNode aTreeNode)
        {
            this._treeNode = aTreeNode;
        }
        #endregion
        #region 添加资源
        public void AddTree(TreeView aTreeView)
        {

            // Each section becomes a root node with a placeholder child, so it shows an expand
            // marker without loading its texts.
            DataSet ds = DbResourceACE.GetField("SectionName", aModel.ResourceTable, aModel);
            TreeNode tNode;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                tNode = aTreeView.Nodes.Add(row["SectionName"].ToString().Trim());
                AddVirtualNode(tNode);
            }
        }

        public void GetAfterExpand(object sender, TreeViewEventArgs e)
        {
            
                // Only the first expand of a node finds the placeholder; the query then runs on a
                // BackgroundWorker thread, and the node is filled in the completion handler, which
                // BackgroundWorker raises on the thread that started it, here the UI thread.
                if (e.Node.Nodes.ContainsKey(VIRTUALNODE))
                {
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                    bw.RunWorkerAsync(new object[] { e.Node });
                }
            
        }
        #region 虚节点
        private void AddVirtualNode(TreeNode tNode)
        {
            TreeNode virtualNode = new TreeNode();
            virtualNode.Text = " ";
            // The Name, not the Text, is what Nodes.ContainsKey matches in GetAfterExpand.
            virtualNode.Name = VIRTUALNODE;
            virtualNode.ForeColor = Color.Blue;
            virtualNode.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            tNode.Nodes.Add(virtualNode);
        }
        #endregion
        #region 线程
        // This event handler is where the actual,
        // potentially time-consuming work is done.
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The node travels in an object array and comes back paired with its child names, as
            // bw_RunWorkerCompleted expects.
            object[] args = e.Argument as object[];
            TreeNode parentNode = args[0] as TreeNode;
            // GetChildren runs here on the worker thread, so its writes to aModel happen off the
            // UI thread.
            ArrayList children = GetChildren(parentNode);
            e.Result = new object[] { parentNode, children };
        }
        #region 获取导节点
        /// <summary>
        /// Sets aModel.SectionName, and at level 1 TextName, as query filters, so these Model fields
        /// change on every expand. A text takes its section from its parent node. Nodes at level 2
        /// or deeper yield an empty list.
        /// </summary>
        private ArrayList GetChildren(TreeNode tNode)
        {
            ArrayList list = new ArrayList();
            if (tNode.Level == 0)
            {
                aModel.SectionName = tNode.Text;
                DataSet ds = DbResourceACE.GetField("TextName", aModel.ResourceTable, aModel);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    list.Add(row["TextName"].ToString().Trim());
                }
            }
            else if (tNode.Level == 1)
            {
                aModel.SectionName = tNode.Parent.Text;
                aModel.TextName = tNode.Text;
                DataSet ds = DbResourceACE.GetField("TitleName", aModel.ResourceTable, aModel);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    list.Add(row["TitleName"].ToString().Trim());
                }
            }
            return list;
        }
        #endregion
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] results = e.Result as object[];
            TreeNode parent = results[0] as TreeNode;
            ArrayList children = results[1] as ArrayList;

            // Add children to the parent node after clearing
            // any dummy node that might be present.
            parent.Nodes.Clear();
            for (int i = 0; i < children.Count; i++)
            {
                TreeNode node = parent.Nodes.Add(children[i].ToString());
                // Texts under a section get their own placeholder so they can be expanded later;
                // titles at level 2 get none and are leaves.
                if (parent.Level < 1)
                {
                    AddVirtualNode(node);
                }
            }
        }
        #endregion
        #endregion
        #region 树节点操作
        #region 获取资源
        public Boolean GetResource()
        {
            // Cleared first so any failure below leaves ExportResource refusing to copy.
            aModel.TempName = "";
            if (!DirHelp.IsDirExists(Tempdir))
            {
                DirHelp.CreatDir(Tempdir);
            }
            // Expects _treeNode to be a title at level 2, whose parent and grandparent give the
            // text and section.
            aModel.SectionName = _treeNode.Parent.Parent.Text;
            aModel.TextName = _treeNode.Parent.Text;
            aModel.TitleName = _treeNode.Text;
            DataSet ds = DbResourceACE.GetField("Resource", aModel.ResourceTable, aModel);
            if (ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("没有找到相关资源!");
                return false;
            }

            aModel.ResourceType = ds.Tables[0].Rows[0]["ResourceType"].ToString();
            // Empty content means the file is not available: in test mode the node turns red,
            // otherwise a plain message shows; both return false.
            if (ds.Tables[0].Rows[0]["Content"] == System.DBNull.Value)
            {
                if(bIsTest)
                {
                    _treeNode.ForeColor = Color.Red;
                    MessageBox.Show("请联系我们获取正式版才可查看该资源!");
                    return false;
                }
                else
                {
                    MessageBox.Show("此对象为空!");
                    return false;
                }
            }
            
            byte[] TextContent = (byte[])ds.Tables[0].Rows[0]["Content"];
            // For example a Tempfile ending in Temp and a ResourceType of ppt give Temp.ppt; an
            // older file of that name is deleted and the bytes written fresh.
            aModel.TempName = Tempfile+"." + aModel.ResourceType;
            if (DirHelp.IsFileExists(aModel.TempName))
            {
                DirHelp.DelFile(aModel.TempName);
            }
            FileStream fs = new FileStream(aModel.TempName, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            try
            {
                bw.Write(TextContent, 0, TextContent.Length);
            }
            catch (Exception ex)
            {
                // A partly written temp file is neither opened nor exported.
                MessageBox.Show(ex.Message);
                aModel.TempName = "";
                return false;
            }
            finally
            {

                // Runs on success and failure alike, so the file handle is released either way.
                bw.Close();
                fs.Close();
            }
            
                return true;

        }
        #endregion
        #region 导出资源
        public void ExportResource()
        {
            // Export needs a title node and a temp copy made by GetResource; it copies that file,
            // overwriting any file at the chosen path.
            if (_treeNode.Level != 2)
            {
                MessageBox.Show("请选择要导出的资源");
                return;
            }
            if (aModel.TempName == "")
            {
                MessageBox.Show("没有找到该资源");
                return;
            }
            String newFileName = MyDialog.SaveDialog("保存", aModel.TitleName + "." + aModel.ResourceType,aModel.ResourceType);
            if (newFileName != "")
            {
                File.Copy(aModel.TempName, newFileName, true);
            }


        }
        #endregion
        #region 导入资源
        public void ImportResource()
        {
            // Import works on a text node at level 1; its parent gives the section.
            if (_treeNode.Level != 1)
            {
                MessageBox.Show("请选择一节以导入");
                return;
            }
            String srcFilePath = MyDialog.OpenDilog(_filedialogFilter);
            if (srcFilePath != "")
            {
                FileFunc aFileFunc = new FileFunc(srcFilePath );
                String FileTitle=aFileFunc.GetFileTitle();
                ArrayList aTitleList=GetChildren(_treeNode);
                // The new title is compared with the text's titles in the library, since a text
                // node that was never expanded holds only the placeholder. A match aborts the import.
                foreach(String title in aTitleList)
                {
                    if(title==FileTitle)
                    {
                        MessageBox.Show("添加失败,已存在相同名称的文件");
                        return ;
                    }
                }

                aModel.SectionName = _treeNode.Parent.Text;
                aModel.TextName = _treeNode.Text;
                aModel.TitleName = FileTitle;
                aModel.TimeInfo = SysFunc.GetCurrentTime();
                aModel.ResourceType = aFileFunc.GetFileExtension();
                // A file with no extension is refused, since ResourceType later names the temp
                // file made by GetResource.
                if (String.IsNullOrEmpty(aModel.ResourceType))
                {
                    MessageBox.Show("文件格式错误,请重新选择文件!");
                    return;
                }
                // The new title goes just after the text's last title: GetMaxIndex finds that
                // slot, UpdateIndex shifts every later row up one, and AddResource fills the gap.
                // If the shift fails nothing is inserted.
                aModel.Index = DbResourceACE.GetMaxIndex(aModel.ResourceTable, aModel);
                if (!DbResourceACE.UpdateIndex(aModel.Index, aModel.ResourceTable))
                {
                    MessageBox.Show("更新索引值失败!");
                    return;
                }
                if (!DbResourceACE.AddResource(aFileFunc.GetFileContent(), aModel.ResourceTable, aModel))
                {
                    MessageBox.Show("添加文件到数据库失败!");
                    return ;
                }
                // If the text was never expanded its placeholder stays beside this node, so the
                // first expand still clears and reloads all titles, the new one included.
                _treeNode.Nodes.Add(aModel.TitleName);
               
                MessageBox.Show("导入成功!");
            }

        }
        #endregion
        #region 删除资源
        public Boolean DelResource()
        {
            // Deletion needs a title node; after the confirmation its three names select the rows
            // to delete.
            if (_treeNode.Level != 2)
            {
                MessageBox.Show("请选择要删除的资源!");
                return false;
            }
            if (!MyDialog.Show("删除资源", "确定要删除吗"))
            {
                return false;
            }
            aModel.SectionName = _treeNode.Parent.Parent.Text;
            aModel.TextName = _treeNode.Parent.Text;
            aModel.TitleName = _treeNode.Text;
            if (!DbResourceACE.DelField("Resource", aModel.ResourceTable, aModel))
            {
                MessageBox.Show("删除资源失败!");
                return false;
            }
            
            // Set before the node is removed and not reset anywhere in this class.
            bDelNode=true;
            _treeNode.Remove();

            return true;
        }
        #endregion
        #region 备份（还原）资源库
        public Boolean BackupResource()
        {
            if (!MyDialog.Show("备份资源", "确定要备份资源吗?"))
            {
                return false;
            }
            // The suggested name joins SubjectName, ResourceSort and a fixed suffix; the database
            // file is copied over any file already at the chosen path.
            String fileName = aModel.SubjectName + aModel.ResourceSort + "备份.ln";
            String newFileName = MyDialog.SaveDialog("备份", fileName,"ln");
            if (newFileName == "")
            {
                return false;
            }
            File.Copy(DataBaseFile, newFileName, true);
           

            return true;
        }
        public Boolean RestoreResource()
        {
            if (!MyDialog.Show("还原备份", "确定要还原资源库吗?"))
            {
                return false;
            }
            String srcFileName = MyDialog.OpenDilog(_filedialogFilter);
            if (srcFileName == "")
            {
                return false;
            }
            // GetFileExtension is compared without a dot, the same form GetResource joins after
            // one.
            if (new FileFunc(srcFileName).GetFileExtension() != "ln")
            {
                MessageBox.Show("请选择正确的资源文件");
                return false;
            }
            // The chosen file is copied beside the current database first, so a failed copy, or
            // the database itself as the chosen file, leaves it in place. Then it takes its place.
            File.Copy(srcFileName, DataBaseFile + ".new", true);
            if (DirHelp.IsFileExists(DataBaseFile))
            {
                DirHelp.DelFile(DataBaseFile);
            }
            File.Move(DataBaseFile + ".new", DataBaseFile);

            return true;
        }

        /// <summary>
        /// Replaces the database the same way as RestoreResource, but without asking for
        /// confirmation.
        /// </summary>
        public Boolean LoadResource()
        {
            String srcFileName = MyDialog.OpenDilog(_filedialogFilter);
            if (srcFileName == "")
            {
                return false;
            }
            if (new FileFunc(srcFileName).GetFileExtension() != "ln")
            {
                MessageBox.Show("请选择正确的资源文件");
                return false;
            }
            File.Copy(srcFileName, DataBaseFile + ".new", true);
            if (DirHelp.IsFileExists(DataBaseFile))
            {
                DirHelp.DelFile(DataBaseFile);
            }
            File.Move(DataBaseFile + ".new", DataBaseFile);
            return true;
        }
        #endregion
        #endregion
        #region 界面操作
        #region 改变主色
        public Boolean UpdateColor(String newcolor)
        {
            // The new color is kept in aModel as well as written to every registration row with
            // this MName.
            aModel.Color = newcolor;
            return DbResourceACE.UpdateColor(aModel.SoftInfoTable, aModel);

        }
        #endregion

        #endregion
        #region 软件注册
        public Boolean IsRegister()
        {
            // Rows are matched by MName; the program counts as registered when any of them holds
            // the RName derived in GetSoftInfo, and that row's Color is then loaded.
            DataSet ds = DbResourceACE.GetField("RName", aModel.SoftInfoTable, aModel);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                String name = dr["RName"].ToString();
                
                if (name == aModel.RName)
                {
                    aModel.Color = dr["Color"].ToString();
                  
                    return true;
                }
            }
            return false;
        }
        public Boolean IsRight(String strRName)
        {
            if (String.IsNullOrEmpty(strRName))
            {
                MessageBox.Show("请输入注册码!");
                return false;
            }
            // The entered code must equal the RName derived in GetSoftInfo; on a match, a row with
            // aModel's registration fields is inserted, which IsRegister later finds.
            if (strRName != aModel.RName)
            {
                MessageBox.Show("注册失败!请输入正确的注册码");
                return false;

            }
            if (!DbResourceACE.SetRName(aModel.SoftInfoTable, aModel))
            {
                MessageBox.Show("注册失败!保存注册码错误");
                return false;
            }
            MessageBox.Show("恭喜您,注册成功!谢谢您的支持!");
            return true;
        }

        #endregion
    }
}
