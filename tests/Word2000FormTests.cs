/*
 * Drives the Word 2000 form through its buttons under xUnit, and each test gets a fresh form shown
 * in its constructor. Click presses a button while a one-shot timer answers the modal box that the
 * click opens. It returns the message text, so tests can check the document list shown on closing.
 * Stub Word documents are plain windows, so closing the newest open form closes a document.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using fenmefen;
using Xunit;

public class Word2000FormTests
{
    private Form form = new Word2000Form("2000");

    public Word2000FormTests()
    {
        form.Show();
    }

    private static Form Last()
    {
        // This is the newest open form: the modal box during a click, or the latest document
        // window afterwards.
        return Application.OpenForms[Application.OpenForms.Count - 1];
    }

    // A timer answers the box the click shows (or types answer into the file dialog).
    private string Click(string button, object answer)
    {
        string shown = null;
        Timer timer = new Timer();
        timer.Tick += delegate
        {
            timer.Stop();
            Form box = Last();
            // Only the message box has this private field, so any other box is treated as the file
            // dialog.
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text == null)
            {
                box.ActiveControl.Text = (string)answer;
                ((Button)box.AcceptButton).PerformClick();
                return;
            }
            shown = (string)text.GetValue(box);
            box.DialogResult = (DialogResult)answer;
        };
        timer.Start();
        ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        // Stopped here too in case the click opened no box, so that no later tick answers an
        // unrelated form.
        timer.Stop();
        return shown;
    }

    [Fact]
    public void NewDocumentIsTracked()
    {
        Click("tabNewBtn", DialogResult.OK);
        Assert.Contains("\n1、文档1\n", Click("btnClose", DialogResult.OK));
    }

    [Fact]
    public void BrowsedFileIsEditedAndTrackedOnce()
    {
        ((TabControl)form.Controls[0]).SelectedIndex = 1;
        Assert.NotNull(Click("tabEditBtn", DialogResult.OK));
        string path = Path.GetTempPath() + "编辑.doc";
        File.WriteAllText(path, "");
        Click("tabEditBrow", path);
        Click("tabEditBtn", DialogResult.OK);
        // Editing the same file twice must still list it only once.
        Click("tabEditBtn", DialogResult.OK);
        Assert.EndsWith("\n1、" + path + "\n\n\n再关闭应用程序！", Click("btnClose", DialogResult.OK));
    }

    [Fact]
    public void CloseWaitsUntilEveryDocumentIsClosedInWord()
    {
        Click("tabNewBtn", DialogResult.OK);
        Click("tabNewBtn", DialogResult.OK);
        Assert.Matches("\n1、文档\\d\n2、文档\\d\n", Click("btnClose", DialogResult.OK));
        Last().Close();
        Assert.EndsWith("\n1、文档1\n\n\n再关闭应用程序！", Click("btnClose", DialogResult.OK));
        Last().Close();
        Assert.StartsWith("退出系统", Click("btnClose", DialogResult.Cancel));
        Assert.True(form.Visible);
    }
}
