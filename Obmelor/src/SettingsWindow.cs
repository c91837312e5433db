using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor
{
    public partial class SettingsWindow : Form
    {
        /// <summary>
        /// Entries are added in display order; the first entry is the fallback selection when the
        /// saved language matches none.
        /// </summary>
        readonly IList<LanguageOption> _options = LanguageOption.All();

        public SettingsWindow()
        {
            InitializeComponent();

            FillLanguageOptions();
        }

        void FillLanguageOptions()
        {
            // Mono fills a combo box from its binding source only once the combo box has a
            // BindingContext, which a form makes on first use; handing it the form's one here lets
            // the list below reach the combo box at once.
            comboBox1.BindingContext = BindingContext;
            // The binding source must be filled before SelectedItem is set, so the object looked
            // up below is already in the combo box list.
            languageOptionBindingSource.DataSource = _options;
            // Exact, case-sensitive match on the saved culture name; a missing or unknown value
            // gives null.
            comboBox1.SelectedItem = _options.FirstOrDefault(l => String.Equals(l.UICultureName, Settings.Default.Language));
            if (comboBox1.SelectedItem == null)
                comboBox1.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            var selected = comboBox1.SelectedItem as LanguageOption;
            // Ignore means nothing to change. OK is returned only after the new culture name has
            // been saved.
            if ((selected == null) || String.Equals(selected.UICultureName, Settings.Default.Language))
                DialogResult = DialogResult.Ignore;
            else
            {
                Settings.Default.Language = selected.UICultureName;
                Settings.Default.Save();
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
