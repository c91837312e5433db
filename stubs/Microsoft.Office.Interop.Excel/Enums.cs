// Stands in for the enumerations of the spreadsheet program's automation API
// (Microsoft.Office.Interop.Excel) that Obmelor uses, with the members it uses and their real values.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType
    {
        xlCellTypeLastCell = 11
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignGeneral = 1
    }
}
