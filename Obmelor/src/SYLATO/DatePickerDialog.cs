/*
 * Shows a small tool window with a date picker and OK and Cancel buttons, and exposes the picked
 * date as SelectedDate. The picker's ValueChanged handler keeps SelectedDate in step with it. The
 * buttons only set DialogResult, so SelectedDate still holds the last picked date after Cancel.
 */
using System;
using System.Windows.Forms;

namespace Obmelor.SYLATO {
	/// <summary>
	/// Dialog for picking a date.
	/// </summary>
	public class DatePickerDialog : Form {
		#region Variables
		#region Private

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;

		#endregion
		#endregion
		#region Constructor/Destructor
		#region Constructor

		public DatePickerDialog(DateTime? currentDate) {
			InitializeComponent();
			this.dateTimePicker1.ValueChanged += new EventHandler(DateTimePicker1_ValueChanged);

			// A null argument falls back to the current time, so SelectedDate is set before the
			// picker is seeded.
			this.SelectedDate = currentDate == null ? DateTime.Now : currentDate;
			if (this.SelectedDate != null) {
				this.dateTimePicker1.Value = this.SelectedDate.Value;
			}

			this.dateTimePicker1.Select();
			// In SendKeys syntax "%{DOWN}" is Alt+Down, which goes to the focused control; Select
			// comes first so the picker's calendar drops open.
			SendKeys.Send("%{DOWN}");
		}

		#endregion
		#endregion
		#region Properties
		#region Public

		public DateTime? SelectedDate {
			get;
			private set;
		}

		#endregion
		#endregion
		#region Methods
		#region Services
		#region Private

		private void DateTimePicker1_ValueChanged(object sender, System.EventArgs e) {
			this.SelectedDate = this.dateTimePicker1.Value;
		}

		/// <summary>
		/// Setting DialogResult closes a form shown with ShowDialog.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

		#endregion
		#endregion
		#region Overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatePickerDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.dateTimePicker1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// dateTimePicker1
			// 
			resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
			this.dateTimePicker1.Name = "dateTimePicker1";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// DatePickerDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DatePickerDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
		#endregion
	}
}
