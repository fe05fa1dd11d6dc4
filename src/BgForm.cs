/*
 * Builds the base main window, titled with the given Word version: a tab control with a New tab
 * holding one button, an Edit tab holding a path box, a browse button and an edit button, and a
 * Close button below.
 */
using System;
using System.Windows.Forms;

namespace fenmefen
{
    /// <summary>
    /// 主窗口的基础界面
    /// </summary>
    public class BgForm : Form
    {
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabNew;
        private System.Windows.Forms.TabPage tabEdit;
        protected System.Windows.Forms.Button tabNewBtn;
        protected System.Windows.Forms.TextBox tabEditFile;
        protected System.Windows.Forms.Button tabEditBrow;
        protected System.Windows.Forms.Button tabEditBtn;
        protected System.Windows.Forms.Button btnClose;

        public BgForm(string WordVersion)
        {
            InitializeComponent();
            this.Text = "Word " + WordVersion + " 文档管理";
        }

        /// <summary>
        /// Does nothing here; because it is virtual, an override in a derived form receives the
        /// Close button's clicks.
        /// </summary>
        protected virtual void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabNew = new TabPage("新建文档");
            this.tabEdit = new TabPage("编辑文档");
            this.tabNewBtn = new Button();
            this.tabEditFile = new TextBox();
            this.tabEditBrow = new Button();
            this.tabEditBtn = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.tabControl.Controls.Add(this.tabNew);
            this.tabControl.Controls.Add(this.tabEdit);
            this.tabControl.SetBounds(12, 12, 360, 220);
            this.tabNew.Controls.Add(this.tabNewBtn);
            this.tabNewBtn.Name = "tabNewBtn";
            this.tabNewBtn.Text = "新建";
            this.tabNewBtn.SetBounds(20, 20, 75, 23);
            this.tabEdit.Controls.Add(this.tabEditFile);
            this.tabEdit.Controls.Add(this.tabEditBrow);
            this.tabEdit.Controls.Add(this.tabEditBtn);
            this.tabEditFile.Name = "tabEditFile";
            this.tabEditFile.SetBounds(20, 22, 230, 21);
            this.tabEditBrow.Name = "tabEditBrow";
            this.tabEditBrow.Text = "浏览...";
            this.tabEditBrow.SetBounds(256, 20, 75, 23);
            this.tabEditBtn.Name = "tabEditBtn";
            this.tabEditBtn.Text = "编辑";
            this.tabEditBtn.SetBounds(20, 60, 75, 23);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭";
            this.btnClose.SetBounds(297, 249, 75, 23);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnClose);
            this.ResumeLayout(false);
        }
    }
}
