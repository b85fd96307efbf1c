/*
 * Holds image export options in internal controls that the caller sets before showing the dialog
 * and reads back after it closes. SetFormat only toggles Enabled on the quality, colour depth and
 * compression rows, so their values stay set while disabled, and the margin and border controls
 * stay enabled for every format. The border colour is kept in the colour label's BackColor and
 * changed through a colour dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Graph_Magics
{
	/// <summary>
	/// Options for saving the drawing as an image. frmMain.CreateImage fills the controls from
	/// its ImgPaint* settings, shows the dialog and reads them back on OK. SetFormat enables only
	/// the options the chosen file format uses.
	/// </summary>
	public class frmImgFormat : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFormat;
		private System.Windows.Forms.Label lblQuality;
		internal System.Windows.Forms.NumericUpDown nudQuality;
		private System.Windows.Forms.Label lblColorDepth;
		internal System.Windows.Forms.ComboBox cboColorDepth;
		private System.Windows.Forms.Label lblCompression;
		internal System.Windows.Forms.ComboBox cboCompression;
		private System.Windows.Forms.Label lblMarginWidth;
		internal System.Windows.Forms.NumericUpDown nudMarginWidth;
		private System.Windows.Forms.Label lblBorderWidth;
		internal System.Windows.Forms.NumericUpDown nudBorderWidth;
		private System.Windows.Forms.Label lblBorderColorCaption;
		internal System.Windows.Forms.Label lblBorderColor;
		private System.Windows.Forms.ColorDialog ColorDialog1;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		private System.ComponentModel.Container components = null;

		public frmImgFormat()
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
			this.lblFormat = new System.Windows.Forms.Label();
			this.lblQuality = new System.Windows.Forms.Label();
			this.nudQuality = new System.Windows.Forms.NumericUpDown();
			this.lblColorDepth = new System.Windows.Forms.Label();
			this.cboColorDepth = new System.Windows.Forms.ComboBox();
			this.lblCompression = new System.Windows.Forms.Label();
			this.cboCompression = new System.Windows.Forms.ComboBox();
			this.lblMarginWidth = new System.Windows.Forms.Label();
			this.nudMarginWidth = new System.Windows.Forms.NumericUpDown();
			this.lblBorderWidth = new System.Windows.Forms.Label();
			this.nudBorderWidth = new System.Windows.Forms.NumericUpDown();
			this.lblBorderColorCaption = new System.Windows.Forms.Label();
			this.lblBorderColor = new System.Windows.Forms.Label();
			this.ColorDialog1 = new System.Windows.Forms.ColorDialog();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudQuality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMarginWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBorderWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFormat
			// 
			this.lblFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblFormat.Location = new System.Drawing.Point(8, 8);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(216, 16);
			this.lblFormat.TabIndex = 0;
			this.lblFormat.Text = "Image format";
			// 
			// lblQuality
			// 
			this.lblQuality.AutoSize = true;
			this.lblQuality.Location = new System.Drawing.Point(8, 35);
			this.lblQuality.Name = "lblQuality";
			this.lblQuality.Size = new System.Drawing.Size(62, 16);
			this.lblQuality.TabIndex = 1;
			this.lblQuality.Text = "Quality (%)";
			// 
			// nudQuality
			// 
			this.nudQuality.Location = new System.Drawing.Point(112, 32);
			this.nudQuality.Name = "nudQuality";
			this.nudQuality.Size = new System.Drawing.Size(112, 20);
			this.nudQuality.TabIndex = 2;
			this.nudQuality.Value = new System.Decimal(new int[] {
																	 65,
																	 0,
																	 0,
																	 0});
			// 
			// lblColorDepth
			// 
			this.lblColorDepth.AutoSize = true;
			this.lblColorDepth.Location = new System.Drawing.Point(8, 63);
			this.lblColorDepth.Name = "lblColorDepth";
			this.lblColorDepth.Size = new System.Drawing.Size(67, 16);
			this.lblColorDepth.TabIndex = 3;
			this.lblColorDepth.Text = "Colour depth";
			// 
			// cboColorDepth
			// 
			this.cboColorDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColorDepth.Items.AddRange(new object[] {
															   "8 bit",
															   "16 bit",
															   "24 bit",
															   "32 bit"});
			this.cboColorDepth.Location = new System.Drawing.Point(112, 60);
			this.cboColorDepth.Name = "cboColorDepth";
			this.cboColorDepth.Size = new System.Drawing.Size(112, 21);
			this.cboColorDepth.TabIndex = 4;
			// 
			// lblCompression
			// 
			this.lblCompression.AutoSize = true;
			this.lblCompression.Location = new System.Drawing.Point(8, 91);
			this.lblCompression.Name = "lblCompression";
			this.lblCompression.Size = new System.Drawing.Size(68, 16);
			this.lblCompression.TabIndex = 5;
			this.lblCompression.Text = "Compression";
			// 
			// cboCompression
			// 
			this.cboCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCompression.Items.AddRange(new object[] {
																"None",
																"RLE",
																"LZW"});
			this.cboCompression.Location = new System.Drawing.Point(112, 88);
			this.cboCompression.Name = "cboCompression";
			this.cboCompression.Size = new System.Drawing.Size(112, 21);
			this.cboCompression.TabIndex = 6;
			// 
			// lblMarginWidth
			// 
			this.lblMarginWidth.AutoSize = true;
			this.lblMarginWidth.Location = new System.Drawing.Point(8, 123);
			this.lblMarginWidth.Name = "lblMarginWidth";
			this.lblMarginWidth.Size = new System.Drawing.Size(70, 16);
			this.lblMarginWidth.TabIndex = 7;
			this.lblMarginWidth.Text = "Margin width";
			// 
			// nudMarginWidth
			// 
			this.nudMarginWidth.Location = new System.Drawing.Point(112, 120);
			this.nudMarginWidth.Maximum = new System.Decimal(new int[] {
																		  1000,
																		  0,
																		  0,
																		  0});
			this.nudMarginWidth.Name = "nudMarginWidth";
			this.nudMarginWidth.Size = new System.Drawing.Size(112, 20);
			this.nudMarginWidth.TabIndex = 8;
			// 
			// lblBorderWidth
			// 
			this.lblBorderWidth.AutoSize = true;
			this.lblBorderWidth.Location = new System.Drawing.Point(8, 151);
			this.lblBorderWidth.Name = "lblBorderWidth";
			this.lblBorderWidth.Size = new System.Drawing.Size(70, 16);
			this.lblBorderWidth.TabIndex = 9;
			this.lblBorderWidth.Text = "Border width";
			// 
			// nudBorderWidth
			// 
			this.nudBorderWidth.Location = new System.Drawing.Point(112, 148);
			this.nudBorderWidth.Maximum = new System.Decimal(new int[] {
																		  1000,
																		  0,
																		  0,
																		  0});
			this.nudBorderWidth.Name = "nudBorderWidth";
			this.nudBorderWidth.Size = new System.Drawing.Size(112, 20);
			this.nudBorderWidth.TabIndex = 10;
			// 
			// lblBorderColorCaption
			// 
			this.lblBorderColorCaption.AutoSize = true;
			this.lblBorderColorCaption.Location = new System.Drawing.Point(8, 179);
			this.lblBorderColorCaption.Name = "lblBorderColorCaption";
			this.lblBorderColorCaption.Size = new System.Drawing.Size(71, 16);
			this.lblBorderColorCaption.TabIndex = 11;
			this.lblBorderColorCaption.Text = "Border colour";
			// 
			// lblBorderColor
			// 
			this.lblBorderColor.BackColor = System.Drawing.Color.Black;
			this.lblBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBorderColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblBorderColor.Location = new System.Drawing.Point(112, 176);
			this.lblBorderColor.Name = "lblBorderColor";
			this.lblBorderColor.Size = new System.Drawing.Size(112, 20);
			this.lblBorderColor.TabIndex = 12;
			this.lblBorderColor.Click += new System.EventHandler(this.lblBorderColor_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(72, 208);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(72, 23);
			this.cmdOK.TabIndex = 13;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(152, 208);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 23);
			this.cmdCancel.TabIndex = 14;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmImgFormat
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(232, 239);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.lblBorderColor);
			this.Controls.Add(this.lblBorderColorCaption);
			this.Controls.Add(this.nudBorderWidth);
			this.Controls.Add(this.lblBorderWidth);
			this.Controls.Add(this.nudMarginWidth);
			this.Controls.Add(this.lblMarginWidth);
			this.Controls.Add(this.cboCompression);
			this.Controls.Add(this.lblCompression);
			this.Controls.Add(this.cboColorDepth);
			this.Controls.Add(this.lblColorDepth);
			this.Controls.Add(this.nudQuality);
			this.Controls.Add(this.lblQuality);
			this.Controls.Add(this.lblFormat);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmImgFormat";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Image Options";
			((System.ComponentModel.ISupportInitialize)(this.nudQuality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMarginWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBorderWidth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ext is the lower-case text after the last dot of the file name. Quality applies to
		/// JPEG, colour depth to BMP, PNG and TIFF, compression to TIFF; margin and border to all.
		/// </summary>
		public void SetFormat(string ext)
		{
			// Matches are exact and case-sensitive, so an upper-case extension such as "JPG"
			// enables none of the format rows.
			bool jpeg=(ext=="jpg" || ext=="jpeg" || ext=="jpe" || ext=="jfif");
			bool tiff=(ext=="tif" || ext=="tiff");
			bool depth=(tiff || ext=="bmp" || ext=="png");

			// An empty extension shows "none" and, since no flag matches, disables all three
			// format rows.
			lblFormat.Text="Image format: "+(ext.Length!=0 ? ext.ToUpper() : "none");
			lblQuality.Enabled=nudQuality.Enabled=jpeg;
			lblColorDepth.Enabled=cboColorDepth.Enabled=depth;
			lblCompression.Enabled=cboCompression.Enabled=tiff;
		}

		private void lblBorderColor_Click(object sender, System.EventArgs e)
		{
			// Seeding the dialog with the current colour makes it open on that colour; Cancel
			// leaves the label unchanged.
			ColorDialog1.Color=lblBorderColor.BackColor;
			if (ColorDialog1.ShowDialog(this)==DialogResult.OK)
				lblBorderColor.BackColor=ColorDialog1.Color;
		}
	}
}
