// Stands in for Excel automation (Microsoft.Office.Interop.Excel Application / ApplicationClass):
// no Excel program is started; the workbooks are read and written through NPOI.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>
        /// Ends this instance. Workbooks still open are dropped without being saved.
        /// </summary>
        public void Quit()
        {
            workbooks.CloseAll();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public enum XlPlatform
    {
        xlWindows = 2
    }
}
