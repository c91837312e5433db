/*
 * Shows a device's PIN access codes in an editable grid and lets the user edit, import, export,
 * reset and, in remote mode, read or send them. The constructor sets the row and output counts,
 * creates the presenter with this view, then binds the grid to the PinCodes list of the model view
 * that CreateModelView keeps in _mv. Grid handlers find data by fixed column index and use each
 * row's CanSelect flag to refuse extra output ticks, per cell and per whole column. The shared
 * MainController supplies remote-mode state, through its PropertyChanged event, and carries out
 * reads and sends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obmelor.Properties;
using Equin.ApplicationFramework;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Settings page for the PIN access code grid. The grid's rows come from _mv.PinCodes. Remote
    /// read and send only cover codes 1 to 20.
    /// </summary>
    public class ExtendedPinAccessView : UserControl, IConfigurationControl, ICodeReaderControl
    {
        /// <summary>
        /// Created in the constructor and given this view; file import, file export and the modules
        /// window reach the device data through it.
        /// </summary>
        ExtendedPinCodesPresenter _presenter;
        /// <summary>
        /// Only set in CreateModelView; most grid handlers and the menu items read and change rows
        /// through it, so it must exist before the constructor's binding step.
        /// </summary>
        ExtendedPincodesModelView _mv;
        /// <summary>
        /// Cast from the shared instance; the constructor reads RemoteModeEnabled from it at once,
        /// so Instance must already be a MainController when the view is built.
        /// </summary>
        MainController _main = MainController.Instance as MainController;

        /// <summary>
        /// Holds the one grid BindingSource, added in the constructor.
        /// </summary>
        readonly System.Collections.Generic.List<BindingSource> _bindings = new System.Collections.Generic.List<BindingSource>();

        /// <summary>
        /// Readonly, so only the constructor sets it; CreateModelView passes it to the model view
        /// as the row count.
        /// </summary>
        readonly int _pinsCount;
        /// <summary>
        /// Decides in SetDataGridView whether the second layout column keeps its width, and is
        /// passed to the model view.
        /// </summary>
        readonly int _outputsCount;
        /// <summary>
        /// Handed unchanged to every modules window opened from the grid's button column.
        /// </summary>
        readonly string[] _connectedModules;

        /// <summary>
        /// Set by a right click in the grid and read by the Increment and Clear Code menu items;
        /// null when the click missed every row.
        /// </summary>
        SingleExtendedPinCodeModel selectedCodeModel;

        /// <summary>
        /// Returns the presenter through the reader interface, which ExtendedPinCodesPresenter must
        /// implement for this conversion to compile.
        /// </summary>
        public ICodeReaderPresenter Presenter
        {
            get { return _presenter; }
        }

        public string TabName
        {
            get { return Resources.PinAccess; }
        }

        #region public  
        public System.Collections.Generic.IList<BindingSource> Bindings
        {
            get
            {
                // AsReadOnly wraps the list without copying, so callers cannot add or remove
                // sources but do see its current contents.
                return _bindings.AsReadOnly();
            }
        }
        
        #endregion public


        /// <summary>
        /// pinCount is the number of code rows the device has. showKeypadNote shows the external
        /// keypad note.
        /// </summary>
        public ExtendedPinAccessView(DeviceConfiguration model, int pinCount, int outputsCount, bool showKeypadNote, string[] connectedModules)
        {
            InitializeComponent();
            // Runs after InitializeComponent so these texts replace the ones the designer
            // resources apply.
            PerformLocalization();

            // CreateModelView reads these counts, so they are set before the presenter, which is
            // given this view, is created below.
            _outputsCount = outputsCount;
            _connectedModules = connectedModules;

            // In remote mode the row count is capped to match the 1..20 range used by read and
            // send. For example, a device with 50 codes shows 20 rows. The cap is fixed here, so
            // switching remote mode later does not resize the list.
            if (_main.RemoteModeEnabled && pinCount > 20)
            {
                _pinsCount = 20;
            }
            else
            {
                _pinsCount = pinCount;
            }
            
            // The note's visibility is set only here, from the constructor argument.
            ShowExternalKeyboardWarning(showKeypadNote);

            _bindings.Add(pinAccessModelViewBindingSource);

            // _mv is only assigned in CreateModelView, and the next line reads _mv.PinCodes. Keep
            // the presenter creation, which is given this view, ahead of that line.
            _presenter = new ExtendedPinCodesPresenter(model, _main, this);

            pinAccessModelViewBindingSource.DataSource = _mv.PinCodes;

            // From here on a change of RemoteModeEnabled switches the enabled area; the call below
            // sets the starting state, since no event fires for the value already in place.
            this._main.PropertyChanged += MainController_PropertyChanged;

            EnableRemotePinAccess(_main.RemoteModeEnabled);

            // Setting Checked raises the CheckedChanged handlers, which write and save the setting
            // again.
            EnableSendOptions(Settings.Default.PinCodesSendAll);

            // Runs last, after the grid is bound, to adjust layout and column visibility.
            SetDataGridView();
        }

        private void SetDataGridView()
        {
            // With a single output, the second layout column is collapsed to zero width.
            if (_outputsCount == 1)
            {
                // Any other count, such as 2, keeps the width that the designer resources set.
                this.tableLayoutPanel2.ColumnStyles[1].Width = 0;
            }

            // Settings.Default.Language must name a culture that GetCultureInfo accepts.
            System.Globalization.CultureInfo lang = System.Globalization.CultureInfo.GetCultureInfo(Settings.Default.Language);
            // The two-letter code is compared, so every Danish culture such as da-DK hides the
            // user name column; other languages keep it.
            if (lang.TwoLetterISOLanguageName == "da")
            {
                this.userNameDataGridViewTextBoxColumn.Visible = false;
            }
        }

        private void EnableSendOptions(bool sendAll)
        {
            // Both boxes are set so the pair matches the saved value; with sendAll true, Send All
            // becomes checked and Send Changed cleared.
            this.rbSendAll.Checked = sendAll;
            this.rbSendChanged.Checked = !sendAll;
        }

        private void EnableRemotePinAccess(bool enabled)
        {
            // Exactly one of the two areas is enabled: send options outside remote mode, the
            // remote read/send group inside it.
            this.panelSendOption.Enabled = !enabled;
            this.groupBoxRemotePinAccess.Enabled = enabled;
        }
       
        public void RefreshView()
        {
            // Refresh repaints the control and its children without rebinding, so it shows
            // whatever values the row objects now hold.
            this.Refresh();
        }

        public Obmelor.SYLATO.ConfigurationModelView CreateModelView(System.Collections.Generic.IList<ConfigurationData> model)
        {
            // The returned object is the same one kept in _mv, so the caller and this view share
            // one model view.
            _mv = new ExtendedPincodesModelView(model, _pinsCount, _outputsCount);
            return _mv;
        }

        private void ShowExternalKeyboardWarning(bool enabled)
        {
            this.labelExternalKeyboard.Visible = enabled;
        }

        private void buttonReadPins_Click(object sender, EventArgs e)
        {
            // Declining the confirmation leaves the device and the grid untouched.
            if (Utilities.MessageBoxHelper.ConfirmRemoteRead())
            {
                string expectedReply = "PIN20";
                // The request carries the PIN access command and the expected reply text;
                // MainController carries out the read.
                this._main.ReadConfiguration(new DeviceConnector.SmsReadOperation(string.Empty, ConfigRequestCommand.PINACCESS_SOLO, expectedReply));
            }
        }

        private void buttonSendPins_Click(object sender, EventArgs e)
        {
            if (Utilities.MessageBoxHelper.ConfirmRemoteSend())
            {
                // Only parameters for codes 1 to 20 are sent, the same limit as the remote-mode
                // row cap.
                var parameterNames = _mv.GetConfigParameterNames(1, 20);
                // The names from the model view decide what is sent, so rows outside the 1 to 20
                // range are never included.
                this._main.SendConfiguration(parameterNames, false);
            }
        }

        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only this property matters here; the new value is read from the sender when the
            // event arrives.
            if (e.PropertyName.Equals("RemoteModeEnabled"))
            {
                EnableRemotePinAccess(((MainController)sender).RemoteModeEnabled);
            }
        }

        private void rbSendChanged_CheckedChanged(object sender, EventArgs e)
        {
            // Each change is saved at once, so the choice is still there the next time the
            // settings load.
            Settings.Default.PinCodesSendAll = false;
            Settings.Default.Save();
        }

        private void rbSendAll_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the handler above with the opposite value.
            Settings.Default.PinCodesSendAll = true;
            Settings.Default.Save();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog changes nothing; only OK passes the chosen path to the
            // presenter.
            var dialogResult = this.openFileDialog1.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                _presenter.LoadPinCodeDataFromFile(this.openFileDialog1.FileName);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The dialog's default extension is xlsx, so a name typed without one gets .xlsx added
            // before the presenter saves.
            var dialogResult = this.saveFileDialog.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                _presenter.SavePinCodesToFile(this.saveFileDialog.FileName);
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // The reset changes the row objects directly, so the grid is repainted afterwards to
            // show the new values.
            this._mv.ResetToDefaultData();
            RefreshView();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView senderGrid = (DataGridView)sender;
            if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                // Row indexes are 0-based and code slots 1-based, so the first row opens slot 1.
                // RowIndex is checked above so that header clicks are ignored.
                var connectedModulesWindow = new SYLATO.ExtendedModulesWindow(_presenter.ModelData, "PIN", e.RowIndex + 1, _connectedModules);
                // ShowDialog blocks until the window closes; the window gets the presenter's model
                // data, the text "PIN", the slot number and the module list.
                connectedModulesWindow.ShowDialog();
            }
        }

        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Column indexes follow the AddRange order in InitializeComponent: 5 Output1, 6
                // Output2, 7 NotificationEnabled, 8 CodeEnabled. Reordering the columns breaks
                // this handler and the header handler.
                if (e.ColumnIndex >= 5 && e.ColumnIndex <= 8)
                {
                    // EditedFormattedValue holds the box state the user just clicked, before it is
                    // committed to the model.
                    if (Convert.ToBoolean(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue))
                    {
                        // Ticks in columns 7 and 8 pass the checks above but have no limit, so
                        // nothing more happens for them. Example: ticking Output2 in the third row
                        // while its CanSelect is false resets the cell and shows the message.
                        if (e.ColumnIndex == 5 || e.ColumnIndex == 6)
                        {
                            // Only the two output columns are limited by CanSelect. A tick on a
                            // row that cannot take another output is undone and the user is told
                            // why.
                            if (!_mv.PinCodes[e.RowIndex].CanSelect)
                            {
                                DataGridViewCheckBoxCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                                // Writing the cell's Value discards the tick the user just made.
                                cell.Value = false;
                                MessageBox.Show(Properties.Resources.MaxAllowedOutputs);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 5 && e.ColumnIndex <= 8)
            {
                DataGridViewColumn column = (sender as DataGridView).Columns[e.ColumnIndex];

                // The dialog shows the column's header text so the user sees which column will
                // change.
                var checkUncheckDlg = new Utilities.CheckUncheckMessageBox(column.HeaderText);
                checkUncheckDlg.ShowDialog();
                // Cancel leaves every row unchanged. Yes sets the whole column and any other
                // result clears it.
                if (checkUncheckDlg.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }

                // Example: Yes on the Output1 header with three rows, one of them with CanSelect
                // false, ticks two rows and shows the skipped message once.
                bool isChecked = (checkUncheckDlg.DialogResult == System.Windows.Forms.DialogResult.Yes);

                bool outputsSkipped = false;
                foreach (SingleExtendedPinCodeModel pinCodeModel in _mv.PinCodes)
                {
                    switch (e.ColumnIndex)
                    {
                        case 5:
                            // Clearing is always applied. Setting is skipped for rows where
                            // CanSelect is false, and outputsSkipped then triggers one message
                            // after the loop instead of one per row.
                            if (pinCodeModel.CanSelect || !isChecked)
                            {
                                pinCodeModel.Output1 = isChecked;
                            }
                            else
                            {
                                outputsSkipped = true;
                            }
                            break;
                        case 6:
                            if (pinCodeModel.CanSelect || !isChecked)
                            {
                                pinCodeModel.Output2 = isChecked;
                            }
                            else
                            {
                                outputsSkipped = true;
                            }
                            break;
                        case 7:
                            // Columns 7 and 8 have no limit, so every row gets the new value.
                            pinCodeModel.NotificationEnabled = isChecked;
                            break;
                        case 8:
                            pinCodeModel.CodeEnabled = isChecked;
                            break;
                    }
                }

                // The loop changes the row objects directly, so a repaint is needed before the
                // grid shows them.
                this.RefreshView();

                if (outputsSkipped)
                {
                    MessageBox.Show(Properties.Resources.OutputsNotChangedLimitiation);
                }
            }
        }

        private void CodeReaderPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            String s = e.PropertyName;
            if (s.Equals("Code"))
            {
                
            }
        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = this.dataGridView1.HitTest(e.X, e.Y);
                // The row under a right click is remembered for the menu items. A click outside
                // the rows stores null, so Increment and Clear Code only refresh.
                this.selectedCodeModel = info.RowIndex >= 0 ? this._mv.PinCodes[info.RowIndex] : null;
                // The menu opens at the clicked point, given relative to the grid.
                this.contextMenuStrip1.Show(this.dataGridView1, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void toolStripMenuItemIncrement_Click(object sender, EventArgs e)
        {
            if (this.selectedCodeModel != null)
            {
                // The selected row is handed to the model view, which applies the change.
                _mv.IncrementAllCodes(this.selectedCodeModel);
            }
            // Runs even when no row was selected.
            this.RefreshView();
        }

        private void toolStripMenuItemClearCode_Click(object sender, EventArgs e)
        {
            if (this.selectedCodeModel != null)
            {
                this._mv.ClearCode(this.selectedCodeModel);
            }
            this.RefreshView();
        }

        private void toolStripMenuItemClearAll_Click(object sender, EventArgs e)
        {
            // Works on all codes, so no row selection is needed.
            this._mv.ClearAllCodes();
            this.RefreshView();
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // remove an existing event-handler, if present, to avoid 
            // adding multiple handlers when the editing control is reused...
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);

            // now attach the event handler
            if (this.dataGridView1.CurrentCell.ColumnIndex == 3) // Desired Column
            {
                // Column 3 is the PinCode column in the AddRange order. Only its editing TextBox
                // gets the digit filter.
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }

        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Text is the box's content before this key is applied.
            String text = (sender as TextBox).Text;
            // The leading-zero check looks at the text length, not the caret position. An empty
            // box rejects '0', while "1" followed by '0' gives "10".
            bool iszero = text.Length == 0 && e.KeyChar.Equals('0');
            // Only allow numbers but not 0 as first number!
            if (((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar))) | iszero)
            {
                // Setting Handled drops the key; Backspace is a control character and passes, so
                // deleting still works.
                e.Handled = true;
            }
        }

        #region Designer
        /// <summary>
        /// Disposing components also disposes the BindingSource and the context menu, both created
        /// with that container in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the grid, button, radio and menu handlers. The AddRange
        /// order of the grid columns fixes the indexes 3 and 5 to 9 that the handlers test, and
        /// AutoGenerateColumns is false so only these ten columns appear. Layout and texts come
        /// from the resource file through ApplyResources, and the binding source starts typed to
        /// ExtendedPincodesModelView until the constructor gives it the real list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtendedPinAccessView));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelSendOption = new System.Windows.Forms.Panel();
            this.rbSendChanged = new System.Windows.Forms.RadioButton();
            this.rbSendAll = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxPinCodes = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.canSelectDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pinCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.output1DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.output2DataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.notificationEnabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.codeEnabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ExternalModules = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pinAccessModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxRemotePinAccess = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericMaxSlot = new System.Windows.Forms.NumericUpDown();
            this.numericMinSlot = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.labelWarning = new System.Windows.Forms.Label();
            this.buttonSendPins = new System.Windows.Forms.Button();
            this.buttonReadPins = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelExternalKeyboard = new System.Windows.Forms.Label();
            this.groupBoxExcel = new System.Windows.Forms.GroupBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemIncrement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClearCode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelSendOption.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxPinCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinAccessModelViewBindingSource)).BeginInit();
            this.groupBoxRemotePinAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxSlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinSlot)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBoxExcel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panelSendOption, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxRemotePinAccess, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxExcel, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelSendOption
            // 
            resources.ApplyResources(this.panelSendOption, "panelSendOption");
            this.panelSendOption.Controls.Add(this.rbSendChanged);
            this.panelSendOption.Controls.Add(this.rbSendAll);
            this.panelSendOption.Name = "panelSendOption";
            // 
            // rbSendChanged
            // 
            resources.ApplyResources(this.rbSendChanged, "rbSendChanged");
            this.rbSendChanged.Name = "rbSendChanged";
            this.rbSendChanged.TabStop = true;
            this.rbSendChanged.UseVisualStyleBackColor = true;
            this.rbSendChanged.CheckedChanged += new System.EventHandler(this.rbSendChanged_CheckedChanged);
            // 
            // rbSendAll
            // 
            resources.ApplyResources(this.rbSendAll, "rbSendAll");
            this.rbSendAll.Name = "rbSendAll";
            this.rbSendAll.TabStop = true;
            this.rbSendAll.UseVisualStyleBackColor = true;
            this.rbSendAll.CheckedChanged += new System.EventHandler(this.rbSendAll_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxPinCodes, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.SetColumnSpan(this.groupBoxPinCodes, 2);
            // 
            // groupBoxPinCodes
            // 
            this.groupBoxPinCodes.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.groupBoxPinCodes, "groupBoxPinCodes");
            this.groupBoxPinCodes.Name = "groupBoxPinCodes";
            this.groupBoxPinCodes.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.canSelectDataGridViewCheckBoxColumn,
            this.dataDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.pinCodeDataGridViewTextBoxColumn,
            this.userNameDataGridViewTextBoxColumn,
            this.output1DataGridViewCheckBoxColumn,
            this.output2DataGridViewCheckBoxColumn,
            this.notificationEnabledDataGridViewCheckBoxColumn,
            this.codeEnabledDataGridViewCheckBoxColumn,
            this.ExternalModules});
            this.dataGridView1.DataSource = this.pinAccessModelViewBindingSource;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            // 
            // canSelectDataGridViewCheckBoxColumn
            // 
            this.canSelectDataGridViewCheckBoxColumn.DataPropertyName = "CanSelect";
            resources.ApplyResources(this.canSelectDataGridViewCheckBoxColumn, "canSelectDataGridViewCheckBoxColumn");
            this.canSelectDataGridViewCheckBoxColumn.Name = "canSelectDataGridViewCheckBoxColumn";
            this.canSelectDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // dataDataGridViewTextBoxColumn
            // 
            this.dataDataGridViewTextBoxColumn.DataPropertyName = "Data";
            resources.ApplyResources(this.dataDataGridViewTextBoxColumn, "dataDataGridViewTextBoxColumn");
            this.dataDataGridViewTextBoxColumn.Name = "dataDataGridViewTextBoxColumn";
            this.dataDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 40F;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pinCodeDataGridViewTextBoxColumn
            // 
            this.pinCodeDataGridViewTextBoxColumn.DataPropertyName = "PinCode";
            resources.ApplyResources(this.pinCodeDataGridViewTextBoxColumn, "pinCodeDataGridViewTextBoxColumn");
            this.pinCodeDataGridViewTextBoxColumn.Name = "pinCodeDataGridViewTextBoxColumn";
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "UserName";
            resources.ApplyResources(this.userNameDataGridViewTextBoxColumn, "userNameDataGridViewTextBoxColumn");
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            // 
            // output1DataGridViewCheckBoxColumn
            // 
            this.output1DataGridViewCheckBoxColumn.DataPropertyName = "Output1";
            this.output1DataGridViewCheckBoxColumn.FillWeight = 60F;
            resources.ApplyResources(this.output1DataGridViewCheckBoxColumn, "output1DataGridViewCheckBoxColumn");
            this.output1DataGridViewCheckBoxColumn.Name = "output1DataGridViewCheckBoxColumn";
            this.output1DataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // output2DataGridViewCheckBoxColumn
            // 
            this.output2DataGridViewCheckBoxColumn.DataPropertyName = "Output2";
            this.output2DataGridViewCheckBoxColumn.FillWeight = 60F;
            resources.ApplyResources(this.output2DataGridViewCheckBoxColumn, "output2DataGridViewCheckBoxColumn");
            this.output2DataGridViewCheckBoxColumn.Name = "output2DataGridViewCheckBoxColumn";
            this.output2DataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // notificationEnabledDataGridViewCheckBoxColumn
            // 
            this.notificationEnabledDataGridViewCheckBoxColumn.DataPropertyName = "NotificationEnabled";
            this.notificationEnabledDataGridViewCheckBoxColumn.FillWeight = 60F;
            resources.ApplyResources(this.notificationEnabledDataGridViewCheckBoxColumn, "notificationEnabledDataGridViewCheckBoxColumn");
            this.notificationEnabledDataGridViewCheckBoxColumn.Name = "notificationEnabledDataGridViewCheckBoxColumn";
            this.notificationEnabledDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // codeEnabledDataGridViewCheckBoxColumn
            // 
            this.codeEnabledDataGridViewCheckBoxColumn.DataPropertyName = "CodeEnabled";
            this.codeEnabledDataGridViewCheckBoxColumn.FillWeight = 60F;
            resources.ApplyResources(this.codeEnabledDataGridViewCheckBoxColumn, "codeEnabledDataGridViewCheckBoxColumn");
            this.codeEnabledDataGridViewCheckBoxColumn.Name = "codeEnabledDataGridViewCheckBoxColumn";
            this.codeEnabledDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExternalModules
            // 
            this.ExternalModules.FillWeight = 50F;
            resources.ApplyResources(this.ExternalModules, "ExternalModules");
            this.ExternalModules.Name = "ExternalModules";
            this.ExternalModules.Text = "Settings";
            this.ExternalModules.UseColumnTextForButtonValue = true;
            // 
            // pinAccessModelViewBindingSource
            // 
            this.pinAccessModelViewBindingSource.DataMember = "PinCodes";
            this.pinAccessModelViewBindingSource.DataSource = typeof(ExtendedPincodesModelView);
            // 
            // groupBoxRemotePinAccess
            // 
            this.groupBoxRemotePinAccess.Controls.Add(this.label3);
            this.groupBoxRemotePinAccess.Controls.Add(this.numericMaxSlot);
            this.groupBoxRemotePinAccess.Controls.Add(this.numericMinSlot);
            this.groupBoxRemotePinAccess.Controls.Add(this.label2);
            this.groupBoxRemotePinAccess.Controls.Add(this.labelWarning);
            this.groupBoxRemotePinAccess.Controls.Add(this.buttonSendPins);
            this.groupBoxRemotePinAccess.Controls.Add(this.buttonReadPins);
            resources.ApplyResources(this.groupBoxRemotePinAccess, "groupBoxRemotePinAccess");
            this.groupBoxRemotePinAccess.Name = "groupBoxRemotePinAccess";
            this.groupBoxRemotePinAccess.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numericMaxSlot
            // 
            resources.ApplyResources(this.numericMaxSlot, "numericMaxSlot");
            this.numericMaxSlot.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericMaxSlot.Name = "numericMaxSlot";
            // 
            // numericMinSlot
            // 
            resources.ApplyResources(this.numericMinSlot, "numericMinSlot");
            this.numericMinSlot.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericMinSlot.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericMinSlot.Name = "numericMinSlot";
            this.numericMinSlot.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Name = "labelWarning";
            // 
            // buttonSendPins
            // 
            resources.ApplyResources(this.buttonSendPins, "buttonSendPins");
            this.buttonSendPins.Name = "buttonSendPins";
            this.buttonSendPins.UseVisualStyleBackColor = true;
            this.buttonSendPins.Click += new System.EventHandler(this.buttonSendPins_Click);
            // 
            // buttonReadPins
            // 
            resources.ApplyResources(this.buttonReadPins, "buttonReadPins");
            this.buttonReadPins.Name = "buttonReadPins";
            this.buttonReadPins.UseVisualStyleBackColor = true;
            this.buttonReadPins.Click += new System.EventHandler(this.buttonReadPins_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelExternalKeyboard);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelExternalKeyboard
            // 
            resources.ApplyResources(this.labelExternalKeyboard, "labelExternalKeyboard");
            this.labelExternalKeyboard.ForeColor = System.Drawing.Color.Red;
            this.labelExternalKeyboard.Name = "labelExternalKeyboard";
            // 
            // groupBoxExcel
            // 
            this.groupBoxExcel.Controls.Add(this.buttonReset);
            this.groupBoxExcel.Controls.Add(this.buttonExport);
            this.groupBoxExcel.Controls.Add(this.buttonImport);
            resources.ApplyResources(this.groupBoxExcel, "groupBoxExcel");
            this.groupBoxExcel.Name = "groupBoxExcel";
            this.groupBoxExcel.TabStop = false;
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xlsx";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIncrement,
            this.toolStripMenuItemClearCode,
            this.toolStripSeparator1,
            this.toolStripMenuItemClearAll});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItemIncrement
            // 
            this.toolStripMenuItemIncrement.Name = "toolStripMenuItemIncrement";
            resources.ApplyResources(this.toolStripMenuItemIncrement, "toolStripMenuItemIncrement");
            this.toolStripMenuItemIncrement.Click += new System.EventHandler(this.toolStripMenuItemIncrement_Click);
            // 
            // toolStripMenuItemClearCode
            // 
            this.toolStripMenuItemClearCode.Name = "toolStripMenuItemClearCode";
            resources.ApplyResources(this.toolStripMenuItemClearCode, "toolStripMenuItemClearCode");
            this.toolStripMenuItemClearCode.Click += new System.EventHandler(this.toolStripMenuItemClearCode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemClearAll
            // 
            this.toolStripMenuItemClearAll.Name = "toolStripMenuItemClearAll";
            resources.ApplyResources(this.toolStripMenuItemClearAll, "toolStripMenuItemClearAll");
            this.toolStripMenuItemClearAll.Click += new System.EventHandler(this.toolStripMenuItemClearAll_Click);
            // 
            // ExtendedPinAccessView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ExtendedPinAccessView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelSendOption.ResumeLayout(false);
            this.panelSendOption.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBoxPinCodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinAccessModelViewBindingSource)).EndInit();
            this.groupBoxRemotePinAccess.ResumeLayout(false);
            this.groupBoxRemotePinAccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxSlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinSlot)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxExcel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelSendOption;
        private System.Windows.Forms.RadioButton rbSendChanged;
        private System.Windows.Forms.RadioButton rbSendAll;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBoxPinCodes;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBoxRemotePinAccess;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericMaxSlot;
        private System.Windows.Forms.NumericUpDown numericMinSlot;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Button buttonSendPins;
        private System.Windows.Forms.Button buttonReadPins;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelExternalKeyboard;
        private System.Windows.Forms.GroupBox groupBoxExcel;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// The constructor adds it to _bindings and replaces its design-time type with
        /// _mv.PinCodes.
        /// </summary>
        private System.Windows.Forms.BindingSource pinAccessModelViewBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncrement;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearAll;
        /// <summary>
        /// Read-only display of each row's CanSelect flag, the flag that limits output ticks.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn canSelectDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        /// <summary>
        /// Index 3; its editor gets the digit filter from Column1_KeyPress.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn pinCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        /// <summary>
        /// Indexes 5 and 6 hold the two output columns; ticks there are checked against CanSelect.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn output1DataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn output2DataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn notificationEnabledDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn codeEnabledDataGridViewCheckBoxColumn;
        /// <summary>
        /// Index 9; clicking its button opens the modules window for that row.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn ExternalModules;
        #endregion Designer

        /// <summary>
        /// Overwrites texts that ApplyResources set in InitializeComponent with strings from the
        /// Resources class, so it must run after that method; controls not listed keep their
        /// designer texts.
        /// </summary>
        private void PerformLocalization()
        {
            this.groupBoxPinCodes.Text = Obmelor.Properties.Resources.PinAccessCodes;
            this.nameDataGridViewTextBoxColumn.HeaderText = Obmelor.Properties.Resources.Name;
            this.pinCodeDataGridViewTextBoxColumn.HeaderText = Obmelor.Properties.Resources.Code;
            this.userNameDataGridViewTextBoxColumn.HeaderText = Obmelor.Properties.Resources.UserName;
            this.notificationEnabledDataGridViewCheckBoxColumn.HeaderText = Obmelor.Properties.Resources.AdminNotification;
            this.ExternalModules.HeaderText = Obmelor.Properties.Resources.OutputSettings;
            // Only the text is set here; whether the note shows is decided in the constructor.
            this.labelExternalKeyboard.Text = Obmelor.Properties.Resources.NoteInstalledKeypadRequired;
            this.buttonExport.Text = Obmelor.Properties.Resources.ExportToFile;
            this.buttonImport.Text = Obmelor.Properties.Resources.ImporFromFile;
            this.buttonReset.Text = Obmelor.Properties.Resources.ResetCodes;
            this.rbSendAll.Text = Obmelor.Properties.Resources.SendAll;
            this.rbSendChanged.Text = Obmelor.Properties.Resources.SendChanged;
            this.buttonExport.Text = Obmelor.Properties.Resources.ExportToFile;
            this.buttonImport.Text = Obmelor.Properties.Resources.ImporFromFile;
        }
    }
}
