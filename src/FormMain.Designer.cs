namespace ResourceSoft
{
    partial class FormMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.资源ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导入资源ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出资源ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除资源ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.备份资源库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.还原资源库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.载入资源库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.改变主色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件注册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 25);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(584, 436);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.资源ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(584, 25);
            this.menuStrip1.TabIndex = 1;
            // 
            // 资源ToolStripMenuItem
            // 
            this.资源ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导入资源ToolStripMenuItem,
            this.导出资源ToolStripMenuItem,
            this.删除资源ToolStripMenuItem,
            this.备份资源库ToolStripMenuItem,
            this.还原资源库ToolStripMenuItem,
            this.载入资源库ToolStripMenuItem,
            this.改变主色ToolStripMenuItem,
            this.软件注册ToolStripMenuItem});
            this.资源ToolStripMenuItem.Name = "资源ToolStripMenuItem";
            this.资源ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.资源ToolStripMenuItem.Text = "资源";
            // 
            // 导入资源ToolStripMenuItem
            // 
            this.导入资源ToolStripMenuItem.Image = global::ResourceSoft.Properties.Resources.Box_In;
            this.导入资源ToolStripMenuItem.Name = "导入资源ToolStripMenuItem";
            this.导入资源ToolStripMenuItem.Text = "导入资源";
            this.导入资源ToolStripMenuItem.Click += new System.EventHandler(this.导入资源ToolStripMenuItem_Click);
            // 
            // 导出资源ToolStripMenuItem
            // 
            this.导出资源ToolStripMenuItem.Image = global::ResourceSoft.Properties.Resources.Box_Out;
            this.导出资源ToolStripMenuItem.Name = "导出资源ToolStripMenuItem";
            this.导出资源ToolStripMenuItem.Text = "导出资源";
            this.导出资源ToolStripMenuItem.Click += new System.EventHandler(this.导出资源ToolStripMenuItem_Click);
            // 
            // 删除资源ToolStripMenuItem
            // 
            this.删除资源ToolStripMenuItem.Name = "删除资源ToolStripMenuItem";
            this.删除资源ToolStripMenuItem.Text = "删除资源";
            this.删除资源ToolStripMenuItem.Click += new System.EventHandler(this.删除资源ToolStripMenuItem_Click);
            // 
            // 备份资源库ToolStripMenuItem
            // 
            this.备份资源库ToolStripMenuItem.Name = "备份资源库ToolStripMenuItem";
            this.备份资源库ToolStripMenuItem.Text = "备份资源库";
            this.备份资源库ToolStripMenuItem.Click += new System.EventHandler(this.备份资源库ToolStripMenuItem_Click);
            // 
            // 还原资源库ToolStripMenuItem
            // 
            this.还原资源库ToolStripMenuItem.Name = "还原资源库ToolStripMenuItem";
            this.还原资源库ToolStripMenuItem.Text = "还原资源库";
            this.还原资源库ToolStripMenuItem.Click += new System.EventHandler(this.还原资源库ToolStripMenuItem_Click);
            // 
            // 载入资源库ToolStripMenuItem
            // 
            this.载入资源库ToolStripMenuItem.Name = "载入资源库ToolStripMenuItem";
            this.载入资源库ToolStripMenuItem.Text = "载入资源库";
            this.载入资源库ToolStripMenuItem.Click += new System.EventHandler(this.载入资源库ToolStripMenuItem_Click);
            // 
            // 改变主色ToolStripMenuItem
            // 
            this.改变主色ToolStripMenuItem.Name = "改变主色ToolStripMenuItem";
            this.改变主色ToolStripMenuItem.Text = "改变主色";
            this.改变主色ToolStripMenuItem.Click += new System.EventHandler(this.改变主色ToolStripMenuItem_Click);
            // 
            // 软件注册ToolStripMenuItem
            // 
            this.软件注册ToolStripMenuItem.Name = "软件注册ToolStripMenuItem";
            this.软件注册ToolStripMenuItem.Text = "软件注册";
            this.软件注册ToolStripMenuItem.Click += new System.EventHandler(this.软件注册ToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "资源库";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 资源ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导入资源ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出资源ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除资源ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 备份资源库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 还原资源库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 载入资源库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 改变主色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 软件注册ToolStripMenuItem;
    }
}
