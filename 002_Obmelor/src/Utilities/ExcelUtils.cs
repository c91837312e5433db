using System;
using System.Collections.Generic;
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

        public virtual void SaveParametersToFile(object data){}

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
        /// usable.
        /// </summary>
        protected void ReleaseObjects()
        {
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
    }
}
