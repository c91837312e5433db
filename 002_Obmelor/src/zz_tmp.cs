namespace Microsoft.Office.Interop.Excel {
public enum XlCellType { xlCellTypeLastCell } public enum XlSaveAsAccessMode { xlNoChange } public enum XlHAlign { xlHAlignCenter }
public class Application { public bool Visible; public dynamic Workbooks; public void Quit(){} }
public class Workbook { public dynamic ActiveSheet; public bool Saved; public void SaveAs(params object[] a){} }
public class Worksheet { public dynamic Cells; public dynamic Range; public Range get_Range(object a, object b){return null;} }
public class Range { public dynamic Cells; public int Row; }
}
namespace Equin.ApplicationFramework { public class BindingListView<T> : System.ComponentModel.BindingList<T> { public BindingListView(System.Collections.IList l){} } }
