// Stand-in for System.DpOffice.Tools, which is not served: hands out a Word stand-in.
namespace System.DpOffice.Tools
{
    public class DPWord
    {
        public static object getApplication()
        {
            return new Microsoft.Office.Interop.Word.Application();
        }
    }
}
