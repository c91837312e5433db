using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    /// <summary>
    /// Each instance starts its own Excel process when constructed, which ReleaseObjects quits.
    /// </summary>
    public abstract class ExcelUtils
    {
        protected Worksheet _workSheet;
        protected Workbook _workBook;
        protected Application _app = new Application();
        protected string _fileName;

        protected ExcelUtils(string fileName)
        {
            _fileName = fileName;
        }

        public abstract IList<ConfigurationData> LoadParametersFromFile(params object[] args);

        public abstract void SaveParametersToFile(object data);

        protected void AlignText(int rowIndex, int columnIndex)
        {
            _workSheet.Cells[rowIndex, columnIndex].HorizontalAlignment = XlHAlign.xlHAlignCenter;
        }

        public static IntercomGroupsFileHelper CreateIntercomGroupTemplate(string fileName)
        {
            return new IntercomGroupsFileHelper(fileName);
        }

        public static UserClipsFileHelper CreateUserClipsTemplate(string fileName)
        {
            return new UserClipsFileHelper(fileName);
        }

        public static ExtendedUserClipsFileHelper CreateExtendedUserClipsTemplate(string fileName)
        {
            return new ExtendedUserClipsFileHelper(fileName);
        }

        public static SPinCodesFileHelper CreateSPinCodesTemplate(string fileName)
        {
            return new SPinCodesFileHelper(fileName);
        }

        /// <summary>
        /// The notification flag chooses between two helpers with different layouts, so the return
        /// type is the shared base.
        /// </summary>
        public static ExcelUtils CreatePinCodesTemplate(string fileName, bool adminNotif)
        {
            if (!adminNotif)
                return new PinAccessCodesFileHelper(fileName);
            return new NotificationPinCodesFileHelper(fileName);
        }

        public static ExtendedPinCodesFileHelper CreateExtendedPinCodesTemplate(string fileName)
        {
            return new ExtendedPinCodesFileHelper(fileName);
        }

        public static ExtendedSPinCodesFileHelper CreateExtendedSPinCodesTemplate(string fileName)
        {
            return new ExtendedSPinCodesFileHelper(fileName);
        }

        public static ExtendedSoloSPinCodesFileHelper CreateExtendedSoloSPinCodesTemplate(string fileName)
        {
            return new ExtendedSoloSPinCodesFileHelper(fileName);
        }

        /// <summary>
        /// Release failures are ignored so the remaining objects still get freed.
        /// </summary>
        private void ReleaseObject(object obj)
        {

            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception)
            {
            }
            finally
            {
                obj = null;
                // Forces collection and finalization so wrappers left over from the interop calls
                // drop their references and Excel can exit.
                GC.Collect();
                GC.WaitForPendingFinalizers();

            }

        }

        /// <summary>
        /// Quit runs before the references are released, while the application object is still
        /// usable. The book is marked saved first, so quitting asks nothing about changes made
        /// while it was open, such as formulas recalculated on opening.
        /// </summary>
        protected void ReleaseObjects()
        {
            if (_workBook != null)
                _workBook.Saved = true;
            if (_app != null)
                _app.Quit();
            ReleaseObject(_workSheet);
            ReleaseObject(_workBook);
            ReleaseObject(_app);


        }

        protected void SaveFile()
        {
            _workBook.SaveAs(_fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // Marks the book saved so quitting does not prompt about unsaved changes.
            _workBook.Saved = true;
        }

        /// <summary>
        /// The text of one cell of a row read as values[1, column]; a blank cell gives "".
        /// </summary>
        protected static string CellText(Array values, int column)
        {
            return values.GetValue(1, column) == null ? "" : values.GetValue(1, column).ToString();
        }

        /// <summary>
        /// A code read back from a row laid out as ValuesArrayRows writes it: the first value in
        /// column B, the description in C, the other values from D on. A blank cell gives an
        /// empty value.
        /// </summary>
        protected static ValuesArrayConfigurationData ValuesArrayFromRow(Array values, string name, int valueCount)
        {
            ValuesArrayConfigurationData code = new ValuesArrayConfigurationData();
            code.ValuesArray = new string[valueCount];
            code.Name = name;
            code.ValuesArray[0] = CellText(values, 2);
            code.Description = CellText(values, 3);
            for (int i = 1; i < valueCount; i++)
                code.ValuesArray[i] = CellText(values, i + 3);
            return code;
        }

        /// <summary>
        /// A header row of name, the value's title and description, then one such row per entry.
        /// </summary>
        protected static List<string[]> ValueRows(IEnumerable<ConfigurationData> entries, string valueTitle)
        {
            List<string[]> rows = new List<string[]> { new[] { "Name", valueTitle, "Description" } };
            foreach (ConfigurationData entry in entries)
                rows.Add(new[] { entry.Name, entry.Value, entry.Description });
            return rows;
        }

        /// <summary>
        /// The columns A to F that the extended clips and extended PIN loads read, under a header row.
        /// </summary>
        protected static List<string[]> ExtendedValuesRows(IEnumerable<ExtendedValuesConfigurationData> entries, string valueTitle)
        {
            List<string[]> rows = new List<string[]>
            {
                new[] { "Name", valueTitle, "Description", "Base module outputs", "Module flags", "Extended module outputs" }
            };
            foreach (ExtendedValuesConfigurationData entry in entries)
                rows.Add(new[] { entry.Name, entry.Value, entry.Description, entry.BaseModuleAppendix, entry.ModuleFlag, entry.ExtendedModulesAppendix });
            return rows;
        }

        /// <summary>
        /// Name, first value (the code), description, then the other values (counter, the given
        /// titles, the access window), under a header row; each code gets as many columns as the
        /// header has.
        /// </summary>
        protected static List<string[]> ValuesArrayRows(IEnumerable<ValuesArrayConfigurationData> codes, params string[] titles)
        {
            string[] header = new[] { "Name", "Code", "Description", "Counter" }
                .Concat(titles)
                .Concat(new[] { "From (month or hour)", "From (day or minute)", "To (month or hour)", "To (day or minute)" })
                .ToArray();
            List<string[]> rows = new List<string[]> { header };
            foreach (ValuesArrayConfigurationData code in codes)
                rows.Add(new[] { code.Name, code.ValuesArray[0], code.Description }.Concat(code.ValuesArray.Skip(1).Take(header.Length - 3)).ToArray());
            return rows;
        }

        /// <summary>
        /// Writes the rows into a new workbook from row 1 down, the first row (the column titles)
        /// centred, and saves it under the file name. As in the loads, a failure is shown to the user
        /// and the objects are released on every path.
        /// </summary>
        protected void SaveRows(IList<string[]> rows)
        {
            try
            {
                _app.Visible = false;
                _workBook = _app.Workbooks.Add(Type.Missing);
                _workSheet = (Worksheet)_workBook.ActiveSheet;

                for (int row = 1; row <= rows.Count; row++)
                {
                    for (int column = 1; column <= rows[row - 1].Length; column++)
                    {
                        // Text format first, or the spreadsheet program would turn a code or number
                        // like "0123" into 123.
                        _workSheet.Cells[row, column].NumberFormat = "@";
                        _workSheet.Cells[row, column].Value = rows[row - 1][column - 1];
                        if (row == 1)
                            AlignText(row, column);
                    }
                }
                SaveFile();
            }
            catch (Exception ex)
            {
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                ReleaseObjects();
            }
        }
    }
}
