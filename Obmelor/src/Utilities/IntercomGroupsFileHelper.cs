/*
 * Turns keypad group rows from the active Excel sheet into flat configuration entries and writes
 * groups back as a sheet. Each row whose column A parses as an integer N yields five
 * SimpleConfigurationData entries named KPAN, KPBN, KPON, KPTN and KPNN. With LCD name support it
 * also yields a CommaSeperatedValueData named NAME=N. The first load argument chooses between the
 * six-column and seven-column layouts and stays in a field. The save picks the layout from whether
 * the first group has a NameCfg. Any exception during a load shows a message and makes it return
 * null.
 */
using System;
using Obmelor.Properties;
using Obmelor.SOLO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    public class IntercomGroupsFileHelper : ExcelUtils
    {
        /// <summary>
        /// True selects the A:G layout with the name in column E. It is set only when a load gets
        /// an argument, so a load without one keeps the previous value.
        /// </summary>
        private bool _lcdNameSupport;

        public IntercomGroupsFileHelper(string fileName) : base(fileName) { }

        public override IList<ConfigurationData> LoadParametersFromFile(params object[] args)
        {
            List<ConfigurationData> list = new List<ConfigurationData>();
            
            if (args.Length > 0)
            {
                // This cast sits before the try, so an argument that is not a bool throws to the
                // caller instead of showing a message.
                _lcdNameSupport = (bool) args[0];
            }

            try
            {
                // Thrown inside the try, so a missing Excel goes through the same message and null
                // return as any other failure.
                if (_app == null)
                {
                    throw new Exception(Resources.ExcelNotInstalled);
                }

                _app.Visible = false;
                _workBook = _app.Workbooks.Open(_fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                Type.Missing, Type.Missing, Type.Missing);
                _workSheet = (Worksheet) _workBook.ActiveSheet;

                int lastUsedRow = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;

                for (int row = 1; row <= lastUsedRow; row++)
                {
                    string letter = _lcdNameSupport ? "G" : "F";

                    Array arr = (Array)_workSheet.get_Range(string.Format("A{0}", row), string.Format("{0}{1}", letter, row)).Cells.Value;

                    string id = CellText(arr, 1);
                    int groupId = 0;
                    // Rows whose column A is not an integer are skipped, such as the header
                    // "Group" or empty rows.
                    if (int.TryParse(id, out groupId))
                    {
                        string apartmentNumber = CellText(arr, 2);
                        string keypadA = CellText(arr, 3);
                        string keypadB = CellText(arr, 4);
                        // A null or empty column E leaves this default in place.
                        string lcdName = "EMPTY";
                        string outputNumber = "";
                        string outputType = "";
                        int parsedOutputNumber;

                        if (_lcdNameSupport)
                        {
                            if ((arr.GetValue(1, 5) != null) && !(string.IsNullOrEmpty(arr.GetValue(1, 5).ToString())))
                            {
                                lcdName = arr.GetValue(1, 5).ToString();
                            }
                            outputNumber = CellText(arr, 6);
                            // In the named layout only the column G cell is required, and a null
                            // there aborts the whole load.
                            if (arr.GetValue(1, 7) == null)
                            {
                                throw new Exception(Resources.FileIsNotCorrectlyStructured);
                            }
                            outputType = arr.GetValue(1, 7).ToString();
                        }
                        else
                        {
                            outputNumber = CellText(arr, 5);
                            outputType = CellText(arr, 6);
                            // In the six-column layout the output number must be an integer: "2"
                            // passes, while "" or "A" aborts the load. The parsed value is not
                            // used; the text is stored.
                            if (!int.TryParse(outputNumber, out parsedOutputNumber))
                            {
                                throw new Exception(Resources.FileIsNotCorrectlyStructured);
                            }
                        }

                        // Example without names: row 3 | 12 | 555 | 666 | 1 | 0 gives KPA3=555,
                        // KPB3=666, KPO3=1, KPT3=0 and KPN3=12.
                        list.Add(new SimpleConfigurationData(){ Name = string.Format("KPA{0}", groupId), Value = keypadA });
                        list.Add(new SimpleConfigurationData(){ Name = string.Format("KPB{0}", groupId), Value = keypadB });
                        list.Add(new SimpleConfigurationData(){ Name = string.Format("KPO{0}", groupId), Value = outputNumber });
                        list.Add(new SimpleConfigurationData(){ Name = string.Format("KPT{0}", groupId), Value = outputType });
                        list.Add(new SimpleConfigurationData(){ Name = string.Format("KPN{0}", groupId), Value = apartmentNumber });

                        if (_lcdNameSupport)
                        {
                            // The name keeps at most its first 16 characters: a 20-character name
                            // loses its last 4.
                            list.Add(new CommaSeperatedValueData(){ Name = string.Format("NAME={0}", groupId), Value = StringTool.Truncate(lcdName, 16) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The entries from earlier rows are dropped as well, so callers get null rather
                // than a partial list.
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
        /// Takes the keypad groups: the group number in column A, then the columns a load reads, the
        /// LCD name column only when the groups have names. The header row's column A is no number, so
        /// a load passes over it.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            List<IntercomKeypadGroup> groups = ((IEnumerable<IntercomKeypadGroup>)data).ToList();
            // An empty sequence, or a first group without NameCfg, gives the six-column layout,
            // and that choice applies to every group.
            bool lcdNames = groups.Count > 0 && groups[0].NameCfg != null;

            List<string[]> rows = new List<string[]>();
            // The header's column count matches the layout a load reads, with "LCD name" in column
            // E only for the named layout.
            rows.Add(lcdNames
                ? new[] { "Group", "Apartment number", "Number A", "Number B", "LCD name", "Output", "Delay" }
                : new[] { "Group", "Apartment number", "Number A", "Number B", "Output", "Delay" });
            foreach (IntercomKeypadGroup group in groups)
            {
                // A group without a name entry would throw on Name, so it is read only with names.
                rows.Add(lcdNames
                    ? new[] { group.GroupNumber.ToString(), group.AppartmentNumber, group.CallNumber1, group.CallNumber2, group.Name, group.DriveOutput, group.RedirectDelay }
                    : new[] { group.GroupNumber.ToString(), group.AppartmentNumber, group.CallNumber1, group.CallNumber2, group.DriveOutput, group.RedirectDelay });
            }
            SaveRows(rows);
        }

        /// <summary>
        /// Truncate returns source unchanged when it has at most length characters. source must not
        /// be null, since its Length is read.
        /// </summary>
        public static class StringTool
        {
            public static string Truncate(string source, int length)
            {
                if(source.Length > length)
                {
                    source = source.Substring(0, length);
                }
                return source;
            }
        }
    }
}
