/*
 * Wraps WinForms MessageBox calls so callers get a plain bool from each confirmation prompt and a
 * one-line call for each notice. Every text and caption comes from the project's resources, except
 * the messages callers pass in. Confirm methods return true only when the user presses OK or Yes,
 * so closing the dialog or picking the other button yields false. The Show methods return nothing
 * and block until the user dismisses the box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.Utilities
{
    public class MessageBoxHelper
    {
        /// <summary>
        /// Button2 makes Cancel the default button, so pressing Enter declines the remote read
        /// instead of starting it.
        /// </summary>
        public static bool ConfirmRemoteRead()
        {
            return MessageBox.Show(Resources.ReadDataFromRemoteDevice, Resources.ReadConfigurationCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK;
        }

        public static bool ConfirmLongOperation()
        {
            return MessageBox.Show(Resources.ConfirmLongOperationMessage, Resources.ConfirmLongOperationMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// from, to and Environment.NewLine are passed as format arguments 0, 1 and 2, so the
        /// resource text decides where the range and any line break appear; for example, from 5 and
        /// to 12 put 5 in place of {0} and 12 in place of {1}.
        /// </summary>
        public static bool ConfirmRemoteRead(int from, int to)
        {
            return MessageBox.Show(string.Format(Resources.ReadSelectionFromRemote, from, to, Environment.NewLine), Resources.ReadSelectionFromRemoteCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public static bool ConfirmRemoteSend()
        {
            return MessageBox.Show(Resources.SendDataToRemoteDevice, Resources.SendConfigurationCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK;
        }

        public static bool ConfirmRemoteSend(int from, int to)
        {
            return MessageBox.Show(string.Format(Resources.SendSelectionToRemote, from, to, Environment.NewLine), Resources.ReadSelectionFromRemoteCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// The caller supplies the whole message and Yes returns true; no default button is given,
        /// so Yes is preselected, unlike in the remote prompts.
        /// </summary>
        public static bool ConfirmWarning(string message)
        {
            return MessageBox.Show(message, Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }

        public static bool ConfirmRemoteSendLogConfig()
        {
            return MessageBox.Show(Resources.SendLogSettingsQuestion, Resources.SendLog, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        public static bool ConfirmRemoteReadLogConfig()
        {
            return MessageBox.Show(Resources.ReadLogSettingsQuestion, Resources.ReadLog, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// Only from and to are formatted into this text; no line-break argument is passed.
        /// </summary>
        public static bool ConfirmRemoteReadLogEvents(int from, int to)
        {
            return MessageBox.Show(string.Format(Resources.ReadFromToLogQuestion, from, to), Resources.ReadLog, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        public static void ShowExcelError()
        {
            MessageBox.Show(Resources.SelectAtLeastOneParameter, Resources.SelectAtLeastOneParameterCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the same text, caption and icon as ShowExcelError.
        /// </summary>
        internal static void ShowSelectionAlert()
        {
            MessageBox.Show(Resources.SelectAtLeastOneParameter, Resources.SelectAtLeastOneParameterCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        internal static void ShowError(string message)
        {
            MessageBox.Show(message, Resources.Error,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal static void ShowWarning(string message)
        {
            MessageBox.Show(message, Resources.Error,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        internal static void ShowSuccesMessage(string message)
        {
            MessageBox.Show(message, Resources.SuccessMessage,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
