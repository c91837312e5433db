/*
 * Reads special PIN groups from the active sheet of an Excel workbook and writes groups back as a
 * sheet. Each row whose column A holds "SPIN" followed by digits N yields two
 * SimpleConfigurationData entries. SPINN carries the code from column B and the description from
 * column D, and SPINCN carries column C. Any exception during the load shows a message and makes
 * it return null. The save writes a header and then one row per SpinCodeGroup in the same four
 * columns.
 */
using System;
using System.Text.RegularExpressions;
using Obmelor.Properties;
using Obmelor.SOLO;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    public class SPinCodesFileHelper : ExcelUtils
    {
		public SPinCodesFileHelper(string fileName) : base(fileName) {}

        public override IList<ConfigurationData> LoadParametersFromFile(params object[] args)
        {
            List<ConfigurationData> list = new List<ConfigurationData>();

            try
            {
                if (_app == null)
                {
                    throw new Exception(Resources.ExcelNotInstalled);
                }

                _app.Visible = false;
                _workBook = _app.Workbooks.Open(_fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing);

                _workSheet = (Worksheet)_workBook.ActiveSheet;

                // The last used cell's row bounds the loop; blank rows inside it produce no match
                // and are skipped.
                int lastUsedRow = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;

                for (int row = 1; row <= lastUsedRow; row++)
                {
                    // The A:D value is a 1-based one-row array: name, code, counter, description.
                    Array arr = (Array)_workSheet.get_Range(string.Format("A{0}", row), string.Format("D{0}", row)).Cells.Value;

                    string id = CellText(arr, 1);
                    int groupId = 0;

                    // Takes the digits right after "SPIN", case-sensitively. "SPIN12" gives "12",
                    // while "spin12", "SPINC5" and the header "Name" give no match.
                    Regex re = new Regex(@"(?<=SPIN)\d+");
                    Match match = re.Match(id);

                    // Without a match, match.Value is empty and TryParse fails, so the row is
                    // skipped.
                    if (int.TryParse(match.Value, out groupId))
                    {
                        string spin = CellText(arr, 2);
                        string spinC = CellText(arr, 3);
                        string description = CellText(arr, 4);

                        // Example: row SPIN4 | 1234 | 7 | Gate gives SPIN4=1234 with description
                        // "Gate", and SPINC4=7.
                        list.Add(new SimpleConfigurationData(){ Name = string.Format("SPIN{0}", groupId), Value = spin, Description = description });
                        list.Add(new SimpleConfigurationData() { Name = string.Format("SPINC{0}", groupId), Value = spinC });
                    }
                }
            }
            catch (Exception ex)
            {
                // Earlier rows are discarded as well, so callers get null rather than a partial
                // list.
                list = null;
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                ReleaseObjects();
            }
            return list;
        }

        /// <summary>
        /// Takes the special PIN groups: one row per group with code, counter and user name, under a
        /// header row that a load passes over.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            List<string[]> rows = new List<string[]> { new[] { "Name", "Code", "Counter", "User name" } };
            // The counter is written as text with ToString, and a non-SpinCodeGroup sequence
            // throws InvalidCastException.
            foreach (SpinCodeGroup group in (IEnumerable<SpinCodeGroup>)data)
                rows.Add(new[] { group.CodeName, group.Code, group.Counter.ToString(), group.Username });
            SaveRows(rows);
        }
    }
}
