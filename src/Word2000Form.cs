/*
 * Lets the user create new Word documents or open an existing .doc file in one shared Word
 * application, and records each such document in a table so that exit is refused while any remain.
 * Word is fetched on the first new or open action, and a before-close handler is attached then,
 * which drops the matching table entry. The close button lists what is left in the table and only
 * asks to exit once it is empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace fenmefen
{
    public partial class Word2000Form : BgForm
    {
        /// <summary>
        /// Stays null until GetWord first runs.
        /// </summary>
        private Word.Application oWord = null;
        /// <summary>
        /// Passed by reference for each optional COM argument so Word applies its defaults.
        /// </summary>
        private object oMissing = System.Reflection.Missing.Value;
        /// <summary>
        /// New documents are keyed by a counter and opened files by full path, so reopening a path
        /// replaces its entry instead of adding one.
        /// </summary>
        private Hashtable WordDocs = new Hashtable();
        /// <summary>
        /// Only grows, so new-document keys stay unique after removals: keys 1 and 2 are followed
        /// by 3 even after 1 closes.
        /// </summary>
        private int NewDocs = 0;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Word2000Form(string WordVersion)
            : base(WordVersion)
        {
            InitializeComponent();
            tabEditBrow.Click += new EventHandler(tabEditBrow_Click);
            tabNewBtn.Click += new EventHandler(tabNewBtn_Click);
            tabEditBtn.Click += new EventHandler(tabEditBtn_Click);
        }

        private void oWord_DocumentBeforeClose(Word.Document Doc, ref bool Cancel)
        {
            foreach (DictionaryEntry MyDocs in WordDocs)
            {
                Word.Document MyDoc = (Word.Document)MyDocs.Value;
                // Matches on Name because the keys differ by kind. The break right after Remove is
                // needed because enumerating a Hashtable further after changing it throws.
                if (MyDoc.Name.Equals(Doc.Name))
                {
                    WordDocs.Remove(MyDocs.Key);
                    break;
                }
            }
        }

        private void tabEditBrow_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "word文档(*.doc)|*.doc";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tabEditFile.Text = dialog.FileName;
            }
        }

        private Word.Application GetWord()
        {
            if (oWord == null)
            {
                oWord = (Word.Application)WordApplication.Instance();
                oWord.DocumentBeforeClose += new Word.ApplicationEvents4_DocumentBeforeCloseEventHandler(oWord_DocumentBeforeClose);
            }
            return oWord;
        }

        private void tabNewBtn_Click(object sender, EventArgs e)
        {
            Word.Document MyDoc = GetWord().Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            // Pre-increment makes the first new document's key 1.
            WordDocs.Add(++NewDocs, MyDoc);
            oWord.Visible = true;
        }

        private void tabEditBtn_Click(object sender, EventArgs e)
        {
            // Checks the text box, so a typed path works as well as a browsed one.
            if (!System.IO.File.Exists(tabEditFile.Text))
            {
                MessageBox.Show("请选择要编辑的Word文档！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            object FileName = tabEditFile.Text;
            Word.Document MyDoc = GetWord().Documents.Open(ref FileName, ref oMissing, ref oMissing);
            // Unlike Add, the indexer does not throw when the same file is opened twice.
            WordDocs[MyDoc.FullName] = MyDoc;
            oWord.Visible = true;
        }

        /// <summary>
        /// 确定是否关闭
        /// </summary>
        protected override void btnClose_Click(object sender, EventArgs e)
        {
            string unsaveDocs = "";
            if (WordDocs.Count > 0)
            {
                int i = 0;
                foreach (DictionaryEntry MyDocs in WordDocs)
                {
                    // An entry whose document can no longer be read is skipped; two readable ones
                    // give lines numbered 1 and 2.
                    try
                    {
                        Word.Document MyDoc = (Word.Document)MyDocs.Value;
                        unsaveDocs += (++i) + "、" + MyDoc.FullName + "\n";
                    }
                    catch
                    {

                    }
                }
            }
            if (unsaveDocs != "")
            {
                MessageBox.Show("请先关闭以下打开的文档：\n\n" + unsaveDocs + "\n\n再关闭应用程序！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult MyResult = MessageBox.Show("退出系统点击[确定]，否则点击[取消]", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (MyResult != DialogResult.OK)
            {
                return;
            }
            // Ends the whole application, not just this form.
            Application.Exit();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            //
            // Word2000Form
            //
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 284);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
