/*
 * Loads the primary address, secondary address, port and update flags from Settings.Default into
 * the form, lets the user edit and test them, and writes them back. Validation sends each check to
 * ValidatePrimary, ValidateSecondary or both. Each validator also copies the accepted text into
 * Settings.Default, and the test buttons then build their URL from those stored values. Apply
 * saves only when every selected check passes, while the two checkboxes save their flags as soon
 * as they change. Busy wraps the blocking server check in ValidateServerResponse.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Obmelor.Properties;

using Resx = global::Obmelor.Properties.Resources;

namespace Obmelor
{
    public partial class ServerSettingsWindow : Form
    {
        /// <summary>
        /// There are three possible cases when the check for server settings is performed
        /// Primary, Secondary are self explained
        /// Both stands for both.
        /// </summary>
        private enum ServerSelection { Primary, Secondary, Both };

        /// <summary>
        /// Used only to report a missing connection through its ErrorMessage property.
        /// </summary>
        private MainWindow _mainView;

        public ServerSettingsWindow(MainWindow win)
        {
            InitializeComponent();

            _mainView = win;

            textBoxAddressPrimary.Text = Settings.Default.UrlAddressPrimary;
            textBoxAddressSecondary.Text = Settings.Default.UrlAddressSecondary;
            textBoxPort.Text = Settings.Default.UrlPort;

            // If the stored flag differs from the designer's checked default, CheckedChanged runs,
            // which enables or disables groupBox1 to match and saves settings.
            checkBoxEnableUpdates.Checked = Settings.Default.SoftwareUpdateEnabled;

            checkBoxSecondaryAddress.Checked = !Settings.Default.UrlSecondaryDisabled;

            // Filling the text boxes above raised TextChanged, which enabled Apply, so it is reset
            // here and the form opens with nothing pending.
            buttonApply.Enabled = false;
        }

        /// <summary>
        /// Busy(true) disables the action buttons and shows the wait cursor, and Busy(false) undoes
        /// it. The secondary buttons are changed only while the secondary checkbox is checked, so
        /// they stay disabled when it is off.
        /// </summary>
        private void Busy(bool enabled)
        {
            buttonApply.Enabled = !enabled;

            if (checkBoxSecondaryAddress.Checked)
            {
                buttonResetSecondary.Enabled = !enabled;
                buttonTestSecondary.Enabled = !enabled;
            }

            buttonTestDefault.Enabled = !enabled;
            buttonResetDefault.Enabled = !enabled;

            this.Cursor = enabled ? Cursors.WaitCursor : Cursors.Default;
        }

        private bool ValidateSecondary()
        {
            bool ipValid = false;
            bool portValid = false;
            string invalidField = "";

            ipValid = IsIpValid(textBoxAddressSecondary.Text);
            // The port must be a number from 1 to 65535, digits only.
            ushort port;
            // Examples: "8080" passes. "0" fails the port > 0 test. "70000" overflows ushort, so
            // TryParse fails. "+80" fails because NumberStyles.None allows no sign.
            portValid = ushort.TryParse(textBoxPort.Text, NumberStyles.None, CultureInfo.InvariantCulture, out port) && port > 0;

            // Settings are written only when both fields pass, so a half-valid pair never reaches
            // Settings.Default.
            if (ipValid & portValid)
            {
                Settings.Default.UrlAddressSecondary = textBoxAddressSecondary.Text;
                Settings.Default.UrlPort = textBoxPort.Text;
            }
            else
            {
                if (!ipValid & portValid)
                {
                    textBoxAddressSecondary.Focus();
                    textBoxAddressSecondary.SelectAll();
                    invalidField = Resx.UrlAdress;
                }
                else if (ipValid && !portValid)
                {
                    textBoxPort.Focus();
                    textBoxPort.SelectAll();
                    invalidField = Resx.UrlPortNumber;
                }
                else
                {
                    // When both fields are invalid, no field is focused and one combined warning
                    // is shown.
                    invalidField = Resx.UrlAddressAndPortNumber;
                }

                MessageBox.Show(string.Format(Resx.PleaseEnterValid, invalidField), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return ipValid & portValid;
        }

        private bool ValidatePrimary()
        {
            Uri uri = null;

            string address = textBoxAddressPrimary.Text;
            //if there is no protocol include it, if protocol is http or https just pass
            string prefix = address.ToLower().StartsWith("http://") || address.ToLower().StartsWith("https://") ? "" : "http://";

            bool addressValid = false;

            addressValid = Uri.TryCreate(prefix + address, UriKind.Absolute, out uri);

            if (!addressValid)
            {
                MessageBox.Show(string.Format(Resx.PleaseEnterValid, Resx.UrlAdress), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Settings.Default.UrlAddressPrimary = uri.ToString();
            }

            return addressValid;
        }

        /// <summary>
        /// The side that is not selected is set to true, so the final AND depends only on the
        /// selected checks. Both runs the two validators in turn, and each may show its own
        /// warning.
        /// </summary>
        private bool Validation(ServerSelection srv)
        {
            bool primaryValid = false;
            bool secondaryValid = false;

            switch (srv)
            {
                case ServerSelection.Primary:
                    {
                        secondaryValid = true;
                        primaryValid = ValidatePrimary();
                        break;
                    }
                case ServerSelection.Secondary:
                    {
                        primaryValid = true;
                        secondaryValid = ValidateSecondary();
                        break;
                    }
                case ServerSelection.Both:
                    {
                        primaryValid = ValidatePrimary();
                        secondaryValid = ValidateSecondary();
                        break;
                    }
            }

            return primaryValid & secondaryValid;
        }

        private bool IsIpValid(string ip)
        {
            // Matches four groups of one to three digits joined by dots anywhere in the text,
            // since \b bounds the pattern instead of anchoring it. The groups are not
            // range-checked.
            string check = @"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b";
            return Regex.IsMatch(ip, check);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread between Busy(true) and Busy(false). The version file name is
        /// appended to the given base path, and an empty or null remote version is treated as an
        /// unreachable target.
        /// </summary>
        private void ValidateServerResponse(string urlFullPath)
        {
            string verFile = Settings.Default.UrlVersionFile;

            Busy(true);

            if (!ApplicationUpdate.Versions.CheckInternetConnectivity())
            {
                // A missing connection is reported on the main window, not in a message box.
                _mainView.ErrorMessage = Resx.NoConnection;
            }
            else if (string.IsNullOrEmpty(ApplicationUpdate.Versions.RemoteVersion(urlFullPath + verFile)))
            {
                MessageBox.Show(Resx.TargetLocationDoesntExist, Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(Resx.ServerSettingsOK, Resx.ServerSettings, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            Busy(false);
        }

        private void buttonResetDefault_Click(object sender, EventArgs e)
        {
            textBoxAddressPrimary.Text = Settings.Default.UrlAddressPrimaryDefault.Remove(0, 7);
        }

        private void buttonResetSecondary_Click(object sender, EventArgs e)
        {
            //just restore the default addres and port.
            textBoxAddressSecondary.Text = Settings.Default.UrlAddressSecondaryDefault;
            textBoxPort.Text = Settings.Default.UrlPortDefault;
        }

        private void buttonTestDefault_Click(object sender, EventArgs e)
        {
            //first validate the user input, if the user input is valid proceed with the connection test
            if (!Validation(ServerSelection.Primary)) { return; }

            // Reads back the value ValidatePrimary has just stored.
            ValidateServerResponse(Settings.Default.UrlAddressPrimary);
        }

        private void buttonTestSecondary_Click_1(object sender, EventArgs e)
        {
            //first validate the user input, if the user input is valid proceed with the connection test
            if (!Validation(ServerSelection.Secondary)) { return; }
            ValidateServerResponse(Settings.Default.UrlAddressSecondary + ":" + Settings.Default.UrlPort + Settings.Default.UrlSecondaryFolderPath);
        }

        private void checkBoxEnableUpdates_CheckedChanged_1(object sender, EventArgs e)
        {
            bool enabled = (sender as CheckBox).Checked;
            // Disabling the group box disables every server control inside it.
            groupBox1.Enabled = enabled;
            Settings.Default.SoftwareUpdateEnabled = enabled;
            Settings.Default.Save();

        }

        private void buttonApply_Click_1(object sender, EventArgs e)
        {
            ServerSelection sel = ServerSelection.Primary;

            // Reads the stored flag, which the secondary checkbox handler updates and saves on
            // every change.
            if (Settings.Default.UrlSecondaryDisabled)
            {
                sel = ServerSelection.Primary;
            }
            else
            {
                sel = ServerSelection.Both;
            }

            // If one validator passes and the other fails, the passing value stays in
            // Settings.Default in memory but is not saved here.
            if (Validation(sel))
            {
                Settings.Default.Save();
                buttonApply.Enabled = false;
            }
        }

        private void checkBoxSecondaryAddress_CheckedChanged_1(object sender, EventArgs e)
        {
            bool enabled = (sender as CheckBox).Checked;

            textBoxAddressSecondary.Enabled = enabled;
            textBoxPort.Enabled = enabled;
            labelPort.Enabled = enabled;
            labelAddressSecondary.Enabled = enabled;
            buttonResetSecondary.Enabled = enabled;
            buttonTestSecondary.Enabled = enabled;

            // The flag is stored inverted, so checked means secondary enabled.
            Settings.Default.UrlSecondaryDisabled = !enabled;
            Settings.Default.Save();
        }

        private void textBoxPort_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Allows control keys such as Backspace, digits, '.' and '+'. Every other key is
            // suppressed. A port that contains '.' or '+' is still refused by ValidateSecondary's
            // digits-only parse.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.')
                && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }
        }
    }
}
