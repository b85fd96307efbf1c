/*
 * Collects export or import options for a graph file in a modal dialog and stores them in
 * frmMain.PrefGUI. The caller runs SetType before showing the form. SetType picks the mode and
 * fills the controls from the stored preferences through SetOption, which the radio-button
 * handlers also call to keep the option field and the dependent check boxes in step. On OK the
 * choices are written back, a file is asked for unless only settings are edited, and FileName plus
 * DialogResult report the outcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Graph_Magics
{
	/// <summary>
	/// Export / import settings dialog.
	/// </summary>
	public class frmExpImp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.RadioButton rbAdiacenta;
		private System.Windows.Forms.RadioButton rbVecini;
		private System.Windows.Forms.RadioButton rbMuchii;
		private System.Windows.Forms.CheckBox chkMuchiiCaps; 
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		///<summary>Indicates whether exportin or importing the graph</summary>
		private bool save=false;
		/// <summary>
		/// True for type 1 in SetType, where OK only stores the preferences and shows no file
		/// dialog.
		/// </summary>
		private bool settingsOnly=false;
		/// <summary>
		/// 1 = adjacency matrix, 2 = neighbours list, 3 = edges list; written only by SetOption.
		/// </summary>
		private int option;
		///<summary>Export/Import file name</summary>
		public string FileName;

		private System.Windows.Forms.CheckBox chkAdiacentaNegativ;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboSeparator;
		private System.Windows.Forms.TextBox txtSeparator;
		private System.Windows.Forms.Label lblCustom;
		///<summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
   
		public frmExpImp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();                       
		}       

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtSeparator = new System.Windows.Forms.TextBox();
			this.lblCustom = new System.Windows.Forms.Label();
			this.cboSeparator = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.chkAdiacentaNegativ = new System.Windows.Forms.CheckBox();
			this.chkMuchiiCaps = new System.Windows.Forms.CheckBox();
			this.rbMuchii = new System.Windows.Forms.RadioButton();
			this.rbVecini = new System.Windows.Forms.RadioButton();
			this.rbAdiacenta = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtSeparator);
			this.groupBox1.Controls.Add(this.lblCustom);
			this.groupBox1.Controls.Add(this.cboSeparator);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.chkAdiacentaNegativ);
			this.groupBox1.Controls.Add(this.chkMuchiiCaps);
			this.groupBox1.Controls.Add(this.rbMuchii);
			this.groupBox1.Controls.Add(this.rbVecini);
			this.groupBox1.Controls.Add(this.rbAdiacenta);
			this.groupBox1.Location = new System.Drawing.Point(8, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(280, 188);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Options";
			// 
			// txtSeparator
			// 
			this.txtSeparator.Enabled = false;
			this.txtSeparator.Location = new System.Drawing.Point(88, 240);
			this.txtSeparator.Name = "txtSeparator";
			this.txtSeparator.Size = new System.Drawing.Size(96, 20);
			this.txtSeparator.TabIndex = 8;
			this.txtSeparator.Text = "";
			this.txtSeparator.Visible = false;
			// 
			// lblCustom
			// 
			this.lblCustom.Enabled = false;
			this.lblCustom.Location = new System.Drawing.Point(40, 243);
			this.lblCustom.Name = "lblCustom";
			this.lblCustom.Size = new System.Drawing.Size(56, 16);
			this.lblCustom.TabIndex = 9;
			this.lblCustom.Text = "custom";
			this.lblCustom.Visible = false;
			// 
			// cboSeparator
			// 
			this.cboSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSeparator.Items.AddRange(new object[] {
															  "single space",
															  "comma",
															  "tab",
															  "semi-colon",
															  "other ..."});
			this.cboSeparator.Location = new System.Drawing.Point(16, 216);
			this.cboSeparator.Name = "cboSeparator";
			this.cboSeparator.Size = new System.Drawing.Size(112, 21);
			this.cboSeparator.TabIndex = 7;
			this.cboSeparator.Visible = false;
			this.cboSeparator.SelectedIndexChanged += new System.EventHandler(this.cboSeparator_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 200);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(93, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Values separator:";
			this.label2.Visible = false;
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(16, 184);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(248, 2);
			this.label1.TabIndex = 5;
			this.label1.Visible = false;
			// 
			// chkAdiacentaNegativ
			// 
			this.chkAdiacentaNegativ.Location = new System.Drawing.Point(32, 48);
			this.chkAdiacentaNegativ.Name = "chkAdiacentaNegativ";
			this.chkAdiacentaNegativ.Size = new System.Drawing.Size(240, 48);
			this.chkAdiacentaNegativ.TabIndex = 4;
			this.chkAdiacentaNegativ.Text = "Write negative values for elements [B , A] for which there\'s an edge directed f" +
				"rom A to B  ( if unchecked - 0 will be written)";											   
			// 
			// chkMuchiiCaps
			// 
			this.chkMuchiiCaps.Enabled = false;
			this.chkMuchiiCaps.Location = new System.Drawing.Point(32, 152);
			this.chkMuchiiCaps.Name = "chkMuchiiCaps";
			this.chkMuchiiCaps.Size = new System.Drawing.Size(160, 16);
			this.chkMuchiiCaps.TabIndex = 3;
			this.chkMuchiiCaps.Text = "Include Capacities too";
			// 
			// rbMuchii
			// 
			this.rbMuchii.Location = new System.Drawing.Point(16, 128);
			this.rbMuchii.Name = "rbMuchii";
			this.rbMuchii.Size = new System.Drawing.Size(256, 16);
			this.rbMuchii.TabIndex = 2;
			this.rbMuchii.Text = "Edges List (directed edges are not supported)";
			this.rbMuchii.Click += new System.EventHandler(this.rbMuchii_Click);
			// 
			// rbVecini
			// 
			this.rbVecini.Location = new System.Drawing.Point(16, 104);
			this.rbVecini.Name = "rbVecini";
			this.rbVecini.Size = new System.Drawing.Size(168, 16);
			this.rbVecini.TabIndex = 1;
			this.rbVecini.Text = "Neighbours List";
			this.rbVecini.Click += new System.EventHandler(this.rbVecini_Click);
			// 
			// rbAdiacenta
			// 
			this.rbAdiacenta.Checked = true;
			this.rbAdiacenta.Location = new System.Drawing.Point(16, 24);
			this.rbAdiacenta.Name = "rbAdiacenta";
			this.rbAdiacenta.Size = new System.Drawing.Size(200, 16);
			this.rbAdiacenta.TabIndex = 0;
			this.rbAdiacenta.TabStop = true;
			this.rbAdiacenta.Text = "Adjacency Matrix (only costs)";
			this.rbAdiacenta.Click += new System.EventHandler(this.rbAdiacenta_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(224, 198);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(152, 198);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 22);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "Export";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.FileName = "untitled.txt";
			this.saveFileDialog1.Filter = "*.txt|*.txt|*.in|*.in|All files (*.*)|*.*";
			this.saveFileDialog1.Title = "Select file";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "*.txt|*.txt|*.in|*.in|All files (*.*)|*.*";
			this.openFileDialog1.Title = "Select file";
			// 
			// frmExpImp
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(296, 223);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmExpImp";
			this.Text = "Export Settings";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Type 0 exports to a file, 1 edits export settings only, and any other value imports.
		/// Name is read only for type 0, where its last extension is replaced, so "graph.gm" is
		/// suggested as "graph.txt".
		/// </summary>
		public void SetType(int type, string name) 
		{
			save = chkAdiacentaNegativ.Visible = (type < 2);
			settingsOnly = (type == 1);
			if (type == 0) 
			{
				btnOK.Text = "Export";
				if (name.LastIndexOf(".") >= 0)
					name = name.Substring(0, name.LastIndexOf("."));
				saveFileDialog1.FileName = name + ".txt";
			} 
			else 
				if (type == 1)
					btnOK.Text = "OK";
			else 
				btnOK.Text = "Import";
                        
			// Export and import keep separate stored format choices, so each direction reopens
			// with its own last format.
			if (type < 2)
				SetOption(frmMain.PrefGUI.ExpType);
			else
				SetOption(frmMain.PrefGUI.ImpType);
                           
			chkAdiacentaNegativ.Checked = frmMain.PrefGUI.ExpAdiacentaNegativ;
			chkMuchiiCaps.Checked = (type < 2) ? frmMain.PrefGUI.ExpMuchiiCaps : frmMain.PrefGUI.ImpMuchiiCaps;
			this.Text = (save) ? "Export Settings" : "Import Settings";
		}
		private void SetOption(int option) 
		{
			this.option = option;
			// The assignments inside the expressions tick the matching radio button and enable its
			// sub-option in one step; a value outside 1..3 leaves every button unchecked and both
			// check boxes disabled.
			chkAdiacentaNegativ.Enabled = (rbAdiacenta.Checked = (this.option == 1));
			rbVecini.Checked = (this.option == 2);
			chkMuchiiCaps.Enabled = (rbMuchii.Checked = (this.option == 3));
		}
		private void rbAdiacenta_Click(object sender, System.EventArgs e)
		{
			SetOption(1);
		}

		private void rbVecini_Click(object sender, System.EventArgs e)
		{
			SetOption(2);
		}

		private void rbMuchii_Click(object sender, System.EventArgs e)
		{
			SetOption(3);
		}

		/// <summary>
		/// Preferences are stored before the file dialog opens, so they persist even when the file
		/// choice is cancelled. Settings-only mode (type 1) asks for no file.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (save) 
			{
				frmMain.PrefGUI.ExpType = option;
				frmMain.PrefGUI.ExpAdiacentaNegativ = chkAdiacentaNegativ.Checked;
				frmMain.PrefGUI.ExpMuchiiCaps = chkMuchiiCaps.Checked;
				// In settings-only mode the dialog is skipped, so FileName gets whatever name the
				// save dialog already holds.
				if(settingsOnly || saveFileDialog1.ShowDialog(this) == DialogResult.OK) 
				{
					FileName=saveFileDialog1.FileName;
					DialogResult = DialogResult.OK;
				}
				else
					DialogResult = DialogResult.Cancel;
			}
			else 
			{
				frmMain.PrefGUI.ImpType = option;
				frmMain.PrefGUI.ImpMuchiiCaps = chkMuchiiCaps.Checked;
				if(openFileDialog1.ShowDialog(this) == DialogResult.OK) 
				{
					FileName=openFileDialog1.FileName;
					DialogResult = DialogResult.OK;
				}
				else
					DialogResult = DialogResult.Cancel;
			}
			Close();
		}

		private void cboSeparator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 4 is the "other ..." entry, the only one that needs a custom separator typed
			// in.
			lblCustom.Enabled = txtSeparator.Enabled = (cboSeparator.SelectedIndex == 4);
		}
	}
}
