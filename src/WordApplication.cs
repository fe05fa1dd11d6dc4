/*
 * Obtains the Word application object; when loading fails the user chooses Retry, which calls
 * Instance again recursively, or Cancel, which rethrows the caught exception to the caller.
 */
using System;
using System.Windows.Forms;
using System.DpOffice.Tools;


namespace fenmefen
{
    public class WordApplication
    {
        public static object Instance()
        {
            try
            {
                return DPWord.getApplication();
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show("加载Word失败,请确认是否已安装Word！\n\n", "错误", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (result == DialogResult.Retry)
                {
                    return WordApplication.Instance();
                }
                else
                {
                    throw ex;
                }
            }

        }

    }
}
