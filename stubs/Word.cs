// Stand-in for Word's interop assembly, with the members the program calls: each open document is
// a plain window titled with its name, and closing it closes the document.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

    public class Application
    {
        public Documents Documents = new Documents();
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        private bool visible = false;

        public Application()
        {
            Documents.Application = this;
        }

        public bool Visible
        {
            set
            {
                visible = value;
                foreach (Document Doc in Documents.List)
                {
                    Doc.Visible = value;
                }
            }
        }

        internal Document Track(Document Doc)
        {
            Doc.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                bool Cancel = false;
                if (DocumentBeforeClose != null)
                {
                    DocumentBeforeClose(Doc, ref Cancel);
                }
                e.Cancel = Cancel;
                if (!Cancel)
                {
                    Documents.List.Remove(Doc);
                }
            };
            Documents.List.Add(Doc);
            Doc.Visible = visible;
            return Doc;
        }
    }

    public class Documents
    {
        internal Application Application;
        internal List<Document> List = new List<Document>();
        private int Count;

        /// <summary>
        /// All four arguments are ignored, so the new document takes the application's visibility;
        /// Word instead uses the given template and Visible argument.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            string Name = "文档" + (++Count);
            return Application.Track(new Document(Name, Name));
        }

        /// <summary>
        /// ReadOnly and ConfirmConversions are ignored here, unlike Word, which opens the file
        /// read-only when asked.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly)
        {
            string FullName = Path.GetFullPath((string)FileName);
            foreach (Document Doc in List)
            {
                if (Doc.FullName == FullName)
                {
                    return Doc;
                }
            }
            if (!File.Exists(FullName))
            {
                throw new FileNotFoundException(FullName);
            }
            return Application.Track(new Document(Path.GetFileName(FullName), FullName));
        }
    }

    public class Document : Form
    {
        public string FullName;

        public Document(string Name, string FullName)
        {
            this.Name = Text = Name;
            this.FullName = FullName;
        }
    }
}
