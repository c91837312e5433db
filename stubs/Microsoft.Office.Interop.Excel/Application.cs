// Stands in for the Application object of the spreadsheet program's automation API
// (Microsoft.Office.Interop.Excel.Application). No program is started: workbooks are ClosedXML
// workbooks held in this process.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks _workbooks = new Workbooks();

        /// <summary>
        /// Kept only so callers can hide the window the real program would show.
        /// </summary>
        public bool Visible { get; set; }

        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        /// <summary>
        /// Closes every workbook without saving, as the real program does with workbooks marked saved.
        /// </summary>
        public void Quit()
        {
            _workbooks.Close();
        }
    }
}
