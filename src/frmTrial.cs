using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Graph_Magics
{
	/// <summary>
	/// First-run dialog shown by Main. Main sets frmMain.REndApp to 1 before showing it and ends
	/// the application if it is still 1 afterwards. Starting the trial, or a registration the
	/// register dialog accepts, sets it to 0; leaving or closing the window keeps it at 1.
	/// </summary>
	public class frmTrial : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button cmdTrial;
		private System.Windows.Forms.Button cmdRegister;
		private System.Windows.Forms.Button cmdExit;

		private System.ComponentModel.Container components = null;

		public frmTrial()
		{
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.cmdTrial = new System.Windows.Forms.Button();
			this.cmdRegister = new System.Windows.Forms.Button();
			this.cmdExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(12, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(312, 24);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Proofs and algorithms";
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 44);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(312, 48);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "This is a trial version, valid for 30 days. You can start the trial now, or register it with your name and key.";
			// 
			// cmdTrial
			// 
			this.cmdTrial.Location = new System.Drawing.Point(12, 104);
			this.cmdTrial.Name = "cmdTrial";
			this.cmdTrial.Size = new System.Drawing.Size(96, 23);
			this.cmdTrial.TabIndex = 2;
			this.cmdTrial.Text = "Start the trial";
			this.cmdTrial.Click += new System.EventHandler(this.cmdTrial_Click);
			// 
			// cmdRegister
			// 
			this.cmdRegister.Location = new System.Drawing.Point(120, 104);
			this.cmdRegister.Name = "cmdRegister";
			this.cmdRegister.Size = new System.Drawing.Size(96, 23);
			this.cmdRegister.TabIndex = 3;
			this.cmdRegister.Text = "Register...";
			this.cmdRegister.Click += new System.EventHandler(this.cmdRegister_Click);
			// 
			// cmdExit
			// 
			this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdExit.Location = new System.Drawing.Point(228, 104);
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.Size = new System.Drawing.Size(96, 23);
			this.cmdExit.TabIndex = 4;
			this.cmdExit.Text = "Exit";
			this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
			// 
			// frmTrial
			// 
			this.AcceptButton = this.cmdTrial;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdExit;
			this.ClientSize = new System.Drawing.Size(336, 139);
			this.Controls.Add(this.cmdExit);
			this.Controls.Add(this.cmdRegister);
			this.Controls.Add(this.cmdTrial);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTrial";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Proofs and algorithms - Trial version";
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdTrial_Click(object sender, System.EventArgs e)
		{
			frmMain.REndApp=0;
			Close();
		}

		/// <summary>
		/// A registration the register dialog accepts fills frmMain.RNume; the application then
		/// goes on as registered. A refused or cancelled one leaves this dialog open.
		/// </summary>
		private void cmdRegister_Click(object sender, System.EventArgs e)
		{
			frmRegister dlg=new frmRegister();
			dlg.ShowDialog(this);
			dlg.Dispose();
			if (frmMain.RNume.Length!=0)
			{
				frmMain.REndApp=0;
				Close();
			}
		}

		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			frmMain.REndApp=1;
			Close();
		}
	}
}
