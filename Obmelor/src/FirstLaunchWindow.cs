using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor
{
    /// <summary>
    /// The dialog of the first start: the program's language and how it connects to devices.
    /// OK saves both; the language takes effect at once for the windows that follow.
    /// </summary>
    public class FirstLaunchWindow : Form
    {
        private readonly ComboBox _languageBox = new ComboBox();
        private readonly RadioButton _usbButton = new RadioButton();
        private readonly RadioButton _smsButton = new RadioButton();

        /// <param name="canCancel">Its one caller, the first start, passes false: there is nothing to
        /// go back to, so only OK is offered.</param>
        public FirstLaunchWindow(bool canCancel)
        {
            Text = Settings.Default.ApplicationName + " - " + Resources.FirstLaunchCaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.CenterScreen;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 250);

            var intro = new Label { Text = Resources.FirstLaunchIntro, Location = new Point(16, 14), Size = new Size(388, 48) };

            var languageLabel = new Label { Text = Resources.LanguageLabel, Location = new Point(16, 76), Size = new Size(110, 21), TextAlign = ContentAlignment.MiddleLeft };
            _languageBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _languageBox.SetBounds(132, 76, 200, 21);
            _languageBox.DisplayMember = "Language";
            _languageBox.DataSource = LanguageOption.All();

            var protocolGroup = new GroupBox { Text = Resources.ConnectionLabel, Location = new Point(16, 110), Size = new Size(388, 78) };
            _usbButton.Text = Resources.ProtocolUsb;
            _usbButton.SetBounds(12, 20, 360, 22);
            _smsButton.Text = Resources.ProtocolSms;
            _smsButton.SetBounds(12, 46, 360, 22);
            protocolGroup.Controls.Add(_usbButton);
            protocolGroup.Controls.Add(_smsButton);

            var okButton = new Button { Text = Resources.OK, Size = new Size(90, 27) };
            okButton.Click += okButton_Click;
            AcceptButton = okButton;
            Controls.AddRange(new Control[] { intro, languageLabel, _languageBox, protocolGroup, okButton });
            okButton.Location = new Point(314, 206);

            // The saved choices are selected on Load, once the box's data binding has produced its
            // items.
            Load += (s, e) => ShowSettings();
        }

        private void ShowSettings()
        {
            var options = (System.Collections.Generic.IList<LanguageOption>)_languageBox.DataSource;
            // A saved language that isn't in the list falls back to the first option.
            _languageBox.SelectedItem = options.FirstOrDefault(o => o.UICultureName == Settings.Default.Language) ?? options[0];
            _smsButton.Checked = Settings.Default.Protocol == (int)Protocol.SMS;
            // Any stored protocol other than SMS shows as USB, so exactly one button is checked.
            _usbButton.Checked = !_smsButton.Checked;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            var language = _languageBox.SelectedItem as LanguageOption;
            // The thread culture is touched only when the language actually changes.
            if (language != null && language.UICultureName != Settings.Default.Language)
            {
                Settings.Default.Language = language.UICultureName;
                // An empty culture name selects the invariant culture. Only this thread changes,
                // so windows created afterwards show the new language and open ones keep theirs.
                Thread.CurrentThread.CurrentUICulture = language.UICultureName.Length == 0
                    ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(language.UICultureName);
            }
            // The protocol is saved on every OK, even when it is unchanged.
            Settings.Default.Protocol = (int)(_smsButton.Checked ? Protocol.SMS : Protocol.USB);
            Settings.Default.Save();
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
