/*
 * Runs a modal preferences dialog that edits settings held in static state on frmMain, mainly the
 * PrefGUI object and the undo/redo limits. On Load the controls are filled from that state, and
 * the three color swatches hold their edited colors in their own BackColor until OK is pressed.
 * cmdOK_Click parses and range-checks every text box first and writes back only after all of them
 * pass. Cancel, or any failed check followed by closing, leaves frmMain's state unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Graph_Magics {
	public class frmPrefs : System.Windows.Forms.Form {
		private Button cmdOK;
		private Button cmdCancel;
		private TabControl tabControl1;
		private TabPage tabGLay;
		private Label label1;
		private TextBox txtRadius;
		private Label label5;
		private TextBox txtDelay;
		private Label label4;
		private TextBox txtColHeight;
		private Label label3;
		private TextBox txtColWidth;
		private TabPage tabGraphics;
		private CheckBox chkPrettyG;
		private TabPage tabGeneral;
		private TextBox txtGridH;
		private TextBox txtGridW;
		private Label label8;
		private Label label7;
		private TextBox txtCap;
		private Label label6;
		private ComboBox cboEdgesStyle;
		private NumericUpDown nudURMB;
		private Label label2;
		private TextBox txtWeight;
		private Label lblURMB;
		private GroupBox grpNodeName;
		private RadioButton optNumbers;
		private RadioButton optLetters;
		private CheckBox chkAddSuffix;
		private CheckBox chkAddPrefix;
		private TextBox txtAddSuffix;
		private TextBox txtAddPrefix;
		private TextBox txtColVSpace;
		private TextBox txtColHSpace;
		private Label label9;
		private TextBox txtColsNr;
		private Label label11;
		private Label label13;
		private Label label12;
		private Label label10;
		private ColorDialog colorDialog1;
		private Label lblEdgeColor;
		private GroupBox groupBox1;
		private Label lblBackColor;
		private Label label15;
		private Label label14;
		private GroupBox grpGrid;
		private Button btnDefaultColors;
		private Label lblNodeColor;
		private CheckBox chkGridAlign;
		private CheckBox chkGridShow;
		private GroupBox grpUndoRedo;
		private NumericUpDown nudURS;
		private Label lblURS;
		private CheckBox chkURS;
		private CheckBox chkURMB;

		private System.ComponentModel.Container components = null;

		public frmPrefs() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the three tabs and their controls. The NumericUpDown controls are wrapped in
		/// BeginInit/EndInit, so their Minimum, Maximum and Value are applied together. The
		/// undo/redo memory spinner allows 3 to 999 and starts at 50; the steps spinner allows 0 to
		/// 99 and starts at 10.
		/// </summary>
		private void InitializeComponent() {
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.tabControl1 = new TabControl();
			this.tabGLay = new TabPage();
			this.txtColsNr = new TextBox();
			this.label9 = new Label();
			this.txtColVSpace = new TextBox();
			this.txtColHSpace = new TextBox();
			this.label8 = new Label();
			this.label7 = new Label();
			this.label5 = new Label();
			this.txtDelay = new TextBox();
			this.label4 = new Label();
			this.txtColHeight = new TextBox();
			this.label3 = new Label();
			this.txtColWidth = new TextBox();
			this.txtRadius = new TextBox();
			this.label1 = new Label();
			this.grpGrid = new GroupBox();
			this.chkGridAlign = new CheckBox();
			this.chkGridShow = new CheckBox();
			this.txtGridH = new TextBox();
			this.txtGridW = new TextBox();
			this.label15 = new Label();
			this.label14 = new Label();
			this.tabGraphics = new TabPage();
			this.cboEdgesStyle = new ComboBox();
			this.label6 = new Label();
			this.chkPrettyG = new CheckBox();
			this.groupBox1 = new GroupBox();
			this.lblEdgeColor = new Label();
			this.label13 = new Label();
			this.label10 = new Label();
			this.lblBackColor = new Label();
			this.btnDefaultColors = new Button();
			this.label12 = new Label();
			this.lblNodeColor = new Label();
			this.tabGeneral = new TabPage();
			this.label11 = new Label();
			this.grpNodeName = new GroupBox();
			this.txtAddSuffix = new TextBox();
			this.txtAddPrefix = new TextBox();
			this.chkAddSuffix = new CheckBox();
			this.chkAddPrefix = new CheckBox();
			this.optLetters = new RadioButton();
			this.optNumbers = new RadioButton();
			this.txtCap = new TextBox();
			this.txtWeight = new TextBox();
			this.label2 = new Label();
			this.grpUndoRedo = new GroupBox();
			this.nudURS = new NumericUpDown();
			this.nudURMB = new NumericUpDown();
			this.lblURS = new Label();
			this.chkURS = new CheckBox();
			this.lblURMB = new Label();
			this.chkURMB = new CheckBox();
			this.colorDialog1 = new ColorDialog();
			this.tabControl1.SuspendLayout();
			this.tabGLay.SuspendLayout();
			this.grpGrid.SuspendLayout();
			this.tabGraphics.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.grpNodeName.SuspendLayout();
			this.grpUndoRedo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudURS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudURMB)).BeginInit();
			this.SuspendLayout();
			this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdOK.Location = new System.Drawing.Point( 186, 304 );
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size( 64, 22 );
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new EventHandler( this.cmdOK_Click );
			this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point( 255, 304 );
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size( 64, 22 );
			this.cmdCancel.TabIndex = 1;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new EventHandler( this.cmdCancel_Click );
			this.tabControl1.Controls.Add( this.tabGLay );
			this.tabControl1.Controls.Add( this.tabGraphics );
			this.tabControl1.Controls.Add( this.tabGeneral );
			this.tabControl1.Dock = DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point( 0, 0 );
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size( 322, 300 );
			this.tabControl1.TabIndex = 6;
			this.tabGLay.Controls.Add( this.txtColsNr );
			this.tabGLay.Controls.Add( this.label9 );
			this.tabGLay.Controls.Add( this.txtColVSpace );
			this.tabGLay.Controls.Add( this.txtColHSpace );
			this.tabGLay.Controls.Add( this.label8 );
			this.tabGLay.Controls.Add( this.label7 );
			this.tabGLay.Controls.Add( this.label5 );
			this.tabGLay.Controls.Add( this.txtDelay );
			this.tabGLay.Controls.Add( this.label4 );
			this.tabGLay.Controls.Add( this.txtColHeight );
			this.tabGLay.Controls.Add( this.label3 );
			this.tabGLay.Controls.Add( this.txtColWidth );
			this.tabGLay.Controls.Add( this.txtRadius );
			this.tabGLay.Controls.Add( this.label1 );
			this.tabGLay.Controls.Add( this.grpGrid );
			this.tabGLay.Location = new System.Drawing.Point( 4, 22 );
			this.tabGLay.Name = "tabGLay";
			this.tabGLay.Size = new System.Drawing.Size( 314, 274 );
			this.tabGLay.TabIndex = 0;
			this.tabGLay.Text = "Graph Layout";
			this.txtColsNr.Location = new System.Drawing.Point( 176, 108 );
			this.txtColsNr.MaxLength = 3;
			this.txtColsNr.Name = "txtColsNr";
			this.txtColsNr.Size = new System.Drawing.Size( 56, 20 );
			this.txtColsNr.TabIndex = 5;
			this.txtColsNr.Text = "";
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 72, 111 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 105, 16 );
			this.label9.TabIndex = 23;
			this.label9.Text = "Number of Columns";
			this.txtColVSpace.Location = new System.Drawing.Point( 248, 80 );
			this.txtColVSpace.MaxLength = 5;
			this.txtColVSpace.Name = "txtColVSpace";
			this.txtColVSpace.Size = new System.Drawing.Size( 56, 20 );
			this.txtColVSpace.TabIndex = 4;
			this.txtColVSpace.Text = "";
			this.txtColHSpace.Location = new System.Drawing.Point( 248, 56 );
			this.txtColHSpace.MaxLength = 5;
			this.txtColHSpace.Name = "txtColHSpace";
			this.txtColHSpace.Size = new System.Drawing.Size( 56, 20 );
			this.txtColHSpace.TabIndex = 3;
			this.txtColHSpace.Text = "";
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 152, 59 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 96, 16 );
			this.label8.TabIndex = 20;
			this.label8.Text = "horizontal spacing";
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 152, 83 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 82, 16 );
			this.label7.TabIndex = 19;
			this.label7.Text = "vertical spacing";
			this.label5.Location = new System.Drawing.Point( 8, 208 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 136, 40 );
			this.label5.TabIndex = 18;
			this.label5.Text = "Delay time in 1/100 sec. when showing operations results step by step";
			this.txtDelay.Location = new System.Drawing.Point( 152, 216 );
			this.txtDelay.MaxLength = 7;
			this.txtDelay.Name = "txtDelay";
			this.txtDelay.Size = new System.Drawing.Size( 56, 20 );
			this.txtDelay.TabIndex = 6;
			this.txtDelay.Text = "";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 8, 83 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 66, 16 );
			this.label4.TabIndex = 16;
			this.label4.Text = "Rows height";
			this.txtColHeight.Location = new System.Drawing.Point( 88, 80 );
			this.txtColHeight.MaxLength = 5;
			this.txtColHeight.Name = "txtColHeight";
			this.txtColHeight.Size = new System.Drawing.Size( 56, 20 );
			this.txtColHeight.TabIndex = 2;
			this.txtColHeight.Text = "";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 8, 59 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 78, 16 );
			this.label3.TabIndex = 15;
			this.label3.Text = "Columns width";
			this.txtColWidth.Location = new System.Drawing.Point( 88, 56 );
			this.txtColWidth.MaxLength = 5;
			this.txtColWidth.Name = "txtColWidth";
			this.txtColWidth.Size = new System.Drawing.Size( 56, 20 );
			this.txtColWidth.TabIndex = 1;
			this.txtColWidth.Text = "";
			this.txtRadius.Location = new System.Drawing.Point( 88, 16 );
			this.txtRadius.MaxLength = 5;
			this.txtRadius.Name = "txtRadius";
			this.txtRadius.Size = new System.Drawing.Size( 56, 20 );
			this.txtRadius.TabIndex = 0;
			this.txtRadius.Text = "";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 8, 19 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 67, 16 );
			this.label1.TabIndex = 9;
			this.label1.Text = "Circle radius";
			this.grpGrid.Controls.Add( this.chkGridAlign );
			this.grpGrid.Controls.Add( this.chkGridShow );
			this.grpGrid.Controls.Add( this.txtGridH );
			this.grpGrid.Controls.Add( this.txtGridW );
			this.grpGrid.Controls.Add( this.label15 );
			this.grpGrid.Controls.Add( this.label14 );
			this.grpGrid.Location = new System.Drawing.Point( 8, 136 );
			this.grpGrid.Name = "grpGrid";
			this.grpGrid.Size = new System.Drawing.Size( 296, 80 );
			this.grpGrid.TabIndex = 24;
			this.grpGrid.TabStop = false;
			this.grpGrid.Text = "Grid Settings";
			this.grpGrid.Visible = false;
			this.chkGridAlign.Location = new System.Drawing.Point( 136, 48 );
			this.chkGridAlign.Name = "chkGridAlign";
			this.chkGridAlign.Size = new System.Drawing.Size( 128, 16 );
			this.chkGridAlign.TabIndex = 5;
			this.chkGridAlign.Text = "Align to Grid";
			this.chkGridShow.Location = new System.Drawing.Point( 136, 24 );
			this.chkGridShow.Name = "chkGridShow";
			this.chkGridShow.Size = new System.Drawing.Size( 128, 16 );
			this.chkGridShow.TabIndex = 4;
			this.chkGridShow.Text = "Show Grid";
			this.txtGridH.Location = new System.Drawing.Point( 64, 45 );
			this.txtGridH.Name = "txtGridH";
			this.txtGridH.Size = new System.Drawing.Size( 56, 20 );
			this.txtGridH.TabIndex = 3;
			this.txtGridH.Text = "";
			this.txtGridW.Location = new System.Drawing.Point( 64, 21 );
			this.txtGridW.Name = "txtGridW";
			this.txtGridW.Size = new System.Drawing.Size( 56, 20 );
			this.txtGridW.TabIndex = 2;
			this.txtGridW.Text = "";
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point( 16, 48 );
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size( 37, 16 );
			this.label15.TabIndex = 1;
			this.label15.Text = "Height";
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point( 16, 24 );
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size( 33, 16 );
			this.label14.TabIndex = 0;
			this.label14.Text = "Width";
			this.tabGraphics.Controls.Add( this.cboEdgesStyle );
			this.tabGraphics.Controls.Add( this.label6 );
			this.tabGraphics.Controls.Add( this.chkPrettyG );
			this.tabGraphics.Controls.Add( this.groupBox1 );
			this.tabGraphics.Location = new System.Drawing.Point( 4, 22 );
			this.tabGraphics.Name = "tabGraphics";
			this.tabGraphics.Size = new System.Drawing.Size( 314, 274 );
			this.tabGraphics.TabIndex = 1;
			this.tabGraphics.Text = "Graphics";
			this.cboEdgesStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboEdgesStyle.Items.AddRange( new object[] {
																	"Rectangle",
																	"Ellipse"} );
			this.cboEdgesStyle.Location = new System.Drawing.Point( 8, 32 );
			this.cboEdgesStyle.Name = "cboEdgesStyle";
			this.cboEdgesStyle.Size = new System.Drawing.Size( 192, 21 );
			this.cboEdgesStyle.TabIndex = 0;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 8, 16 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 124, 16 );
			this.label6.TabIndex = 1;
			this.label6.Text = "Show Edges Weights in";
			this.chkPrettyG.Checked = true;
			this.chkPrettyG.CheckState = CheckState.Checked;
			this.chkPrettyG.Location = new System.Drawing.Point( 8, 200 );
			this.chkPrettyG.Name = "chkPrettyG";
			this.chkPrettyG.Size = new System.Drawing.Size( 136, 16 );
			this.chkPrettyG.TabIndex = 2;
			this.chkPrettyG.Text = "Pretty Graphics";
			this.chkPrettyG.Visible = false;
			this.groupBox1.Controls.Add( this.lblEdgeColor );
			this.groupBox1.Controls.Add( this.label13 );
			this.groupBox1.Controls.Add( this.label10 );
			this.groupBox1.Controls.Add( this.lblBackColor );
			this.groupBox1.Controls.Add( this.btnDefaultColors );
			this.groupBox1.Controls.Add( this.label12 );
			this.groupBox1.Controls.Add( this.lblNodeColor );
			this.groupBox1.Location = new System.Drawing.Point( 8, 64 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 296, 128 );
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Colors";
			this.lblEdgeColor.BorderStyle = BorderStyle.Fixed3D;
			this.lblEdgeColor.Location = new System.Drawing.Point( 128, 69 );
			this.lblEdgeColor.Name = "lblEdgeColor";
			this.lblEdgeColor.Size = new System.Drawing.Size( 20, 20 );
			this.lblEdgeColor.TabIndex = 9;
			this.lblEdgeColor.Click += new EventHandler( this.ColorChanged_Clicked );
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point( 16, 72 );
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size( 61, 16 );
			this.label13.TabIndex = 8;
			this.label13.Text = "Edge Color";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point( 16, 24 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 97, 16 );
			this.label10.TabIndex = 3;
			this.label10.Text = "BackGround Color";
			this.lblBackColor.BorderStyle = BorderStyle.Fixed3D;
			this.lblBackColor.Location = new System.Drawing.Point( 128, 21 );
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Size = new System.Drawing.Size( 20, 20 );
			this.lblBackColor.TabIndex = 4;
			this.lblBackColor.Click += new EventHandler( this.ColorChanged_Clicked );
			this.btnDefaultColors.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnDefaultColors.Location = new System.Drawing.Point( 200, 100 );
			this.btnDefaultColors.Name = "btnDefaultColors";
			this.btnDefaultColors.Size = new System.Drawing.Size( 88, 22 );
			this.btnDefaultColors.TabIndex = 0;
			this.btnDefaultColors.Text = "Set to Default";
			this.btnDefaultColors.Click += new EventHandler( this.btnDefaultColors_Clicked );
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point( 16, 48 );
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size( 61, 16 );
			this.label12.TabIndex = 6;
			this.label12.Text = "Node Color";
			this.lblNodeColor.BorderStyle = BorderStyle.Fixed3D;
			this.lblNodeColor.Location = new System.Drawing.Point( 128, 45 );
			this.lblNodeColor.Name = "lblNodeColor";
			this.lblNodeColor.Size = new System.Drawing.Size( 20, 20 );
			this.lblNodeColor.TabIndex = 7;
			this.lblNodeColor.Click += new EventHandler( this.ColorChanged_Clicked );
			this.tabGeneral.Controls.Add( this.label11 );
			this.tabGeneral.Controls.Add( this.txtCap );
			this.tabGeneral.Controls.Add( this.grpNodeName );
			this.tabGeneral.Controls.Add( this.txtWeight );
			this.tabGeneral.Controls.Add( this.label2 );
			this.tabGeneral.Controls.Add( this.grpUndoRedo );
			this.tabGeneral.Location = new System.Drawing.Point( 4, 22 );
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size( 314, 274 );
			this.tabGeneral.TabIndex = 2;
			this.tabGeneral.Text = "General";
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point( 8, 251 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 113, 16 );
			this.label11.TabIndex = 20;
			this.label11.Text = "Default edge capacity";
			this.grpNodeName.Controls.Add( this.txtAddSuffix );
			this.grpNodeName.Controls.Add( this.txtAddPrefix );
			this.grpNodeName.Controls.Add( this.chkAddSuffix );
			this.grpNodeName.Controls.Add( this.chkAddPrefix );
			this.grpNodeName.Controls.Add( this.optLetters );
			this.grpNodeName.Controls.Add( this.optNumbers );
			this.grpNodeName.Location = new System.Drawing.Point( 8, 132 );
			this.grpNodeName.Name = "grpNodeName";
			this.grpNodeName.Size = new System.Drawing.Size( 296, 88 );
			this.grpNodeName.TabIndex = 1;
			this.grpNodeName.TabStop = false;
			this.grpNodeName.Text = "Default Vertices\' Names";
			this.txtAddSuffix.Enabled = false;
			this.txtAddSuffix.Location = new System.Drawing.Point( 136, 60 );
			this.txtAddSuffix.Name = "txtAddSuffix";
			this.txtAddSuffix.Size = new System.Drawing.Size( 144, 20 );
			this.txtAddSuffix.TabIndex = 5;
			this.txtAddSuffix.Text = "";
			this.txtAddPrefix.Enabled = false;
			this.txtAddPrefix.Location = new System.Drawing.Point( 136, 38 );
			this.txtAddPrefix.Name = "txtAddPrefix";
			this.txtAddPrefix.Size = new System.Drawing.Size( 144, 20 );
			this.txtAddPrefix.TabIndex = 3;
			this.txtAddPrefix.Text = "";
			this.chkAddSuffix.Location = new System.Drawing.Point( 32, 62 );
			this.chkAddSuffix.Name = "chkAddSuffix";
			this.chkAddSuffix.Size = new System.Drawing.Size( 88, 16 );
			this.chkAddSuffix.TabIndex = 4;
			this.chkAddSuffix.Text = "Add Suffix";
			this.chkAddSuffix.CheckedChanged += new EventHandler( this.chkAddSuffix_CheckedChanged );
			this.chkAddPrefix.Location = new System.Drawing.Point( 32, 40 );
			this.chkAddPrefix.Name = "chkAddPrefix";
			this.chkAddPrefix.Size = new System.Drawing.Size( 88, 16 );
			this.chkAddPrefix.TabIndex = 2;
			this.chkAddPrefix.Text = "Add Prefix";
			this.chkAddPrefix.CheckedChanged += new EventHandler( this.chkAddPrefix_CheckedChanged );
			this.optLetters.Location = new System.Drawing.Point( 168, 20 );
			this.optLetters.Name = "chkNameLetters";
			this.optLetters.Size = new System.Drawing.Size( 112, 16 );
			this.optLetters.TabIndex = 1;
			this.optLetters.Text = "Letters (a, b, c ...)";
			this.optNumbers.Location = new System.Drawing.Point( 16, 20 );
			this.optNumbers.Name = "chkNameNumbers";
			this.optNumbers.Size = new System.Drawing.Size( 136, 16 );
			this.optNumbers.TabIndex = 0;
			this.optNumbers.Text = "Numbers (1, 2, 3 ...)";
			this.txtCap.Location = new System.Drawing.Point( 152, 248 );
			this.txtCap.MaxLength = 10;
			this.txtCap.Name = "txtCap";
			this.txtCap.Size = new System.Drawing.Size( 56, 20 );
			this.txtCap.TabIndex = 3;
			this.txtCap.Text = "";
			this.txtWeight.Anchor = AnchorStyles.None | AnchorStyles.Bottom | AnchorStyles.Left;
			this.txtWeight.Location = new System.Drawing.Point( 152, 224 );
			this.txtWeight.MaxLength = 10;
			this.txtWeight.Name = "txtWeight";
			this.txtWeight.Size = new System.Drawing.Size( 56, 20 );
			this.txtWeight.TabIndex = 2;
			this.txtWeight.Text = "";
			this.label2.Anchor = AnchorStyles.None | AnchorStyles.Bottom | AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 8, 227 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 104, 16 );
			this.label2.TabIndex = 15;
			this.label2.Text = "Default edge weight";
			this.grpUndoRedo.Controls.Add( this.nudURS );
			this.grpUndoRedo.Controls.Add( this.lblURS );
			this.grpUndoRedo.Controls.Add( this.chkURS );
			this.grpUndoRedo.Controls.Add( this.nudURMB );
			this.grpUndoRedo.Controls.Add( this.lblURMB );
			this.grpUndoRedo.Controls.Add( this.chkURMB );
			this.grpUndoRedo.Location = new System.Drawing.Point( 8, 4 );
			this.grpUndoRedo.Name = "grpUndoRedo";
			this.grpUndoRedo.Size = new System.Drawing.Size( 296, 128 );
			this.grpUndoRedo.TabIndex = 0;
			this.grpUndoRedo.TabStop = false;
			this.grpUndoRedo.Text = "Undo/Redo";
			this.nudURS.Location = new System.Drawing.Point( 92, 97 );
			this.nudURS.Maximum = new System.Decimal(new int[] {
																  99,
																  0,
																  0,
																  0});
			this.nudURS.Name = "nudURS";
			this.nudURS.Size = new System.Drawing.Size( 48, 20 );
			this.nudURS.TabIndex = 3;
			this.nudURS.Value = new System.Decimal(new int[] {
																10,
																0,
																0,
																0});
			this.nudURMB.Location = new System.Drawing.Point( 92, 43 );
			this.nudURMB.Maximum = new System.Decimal(new int[] {
																   999,
																   0,
																   0,
																   0});
			this.nudURMB.Minimum = new System.Decimal(new int[] {
																   3,
																   0,
																   0,
																   0});
			this.nudURMB.Name = "nudURMB";
			this.nudURMB.Size = new System.Drawing.Size( 48, 20 );
			this.nudURMB.TabIndex = 1;
			this.nudURMB.Value = new System.Decimal(new int[] {
																 50,
																 0,
																 0,
																 0});
			this.nudURMB.ValueChanged += new EventHandler( this.nudURMB_ValueChanged );
			this.lblURS.AutoSize = true;
			this.lblURS.Location = new System.Drawing.Point( 44, 100 );
			this.lblURS.Name = "lblURS";
			this.lblURS.Size = new System.Drawing.Size( 33, 16 );
			this.lblURS.TabIndex = 10;
			this.lblURS.Text = "Steps";
			this.chkURS.Location = new System.Drawing.Point( 20, 74 );
			this.chkURS.Name = "chkURS";
			this.chkURS.Size = new System.Drawing.Size( 176, 16 );
			this.chkURS.TabIndex = 2;
			this.chkURS.Text = "Limit Undo/Redo steps";
			this.chkURS.CheckedChanged += new EventHandler( this.chkURS_CheckedChanged );
			this.lblURMB.AutoSize = true;
			this.lblURMB.Location = new System.Drawing.Point( 44, 46 );
			this.lblURMB.Name = "lblURMB";
			this.lblURMB.Size = new System.Drawing.Size( 42, 16 );
			this.lblURMB.TabIndex = 7;
			this.lblURMB.Text = "MBytes";
			this.chkURMB.Location = new System.Drawing.Point( 20, 20 );
			this.chkURMB.Name = "chkURMB";
			this.chkURMB.Size = new System.Drawing.Size( 200, 20 );
			this.chkURMB.TabIndex = 0;
			this.chkURMB.Text = "Limit Undo/Redo memory usage";
			this.chkURMB.CheckedChanged += new EventHandler( this.chkURMB_CheckedChanged );
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size( 322, 327 );
			this.Controls.Add( this.tabControl1 );
			this.Controls.Add( this.cmdOK );
			this.Controls.Add( this.cmdCancel );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmPrefs";
			this.Text = "Preferences";
			this.Load += new EventHandler( this.frmPrefs_Load );
			this.tabControl1.ResumeLayout( false );
			this.tabGLay.ResumeLayout( false );
			this.grpGrid.ResumeLayout( false );
			this.tabGraphics.ResumeLayout( false );
			this.groupBox1.ResumeLayout( false );
			this.tabGeneral.ResumeLayout( false );
			this.grpNodeName.ResumeLayout( false );
			this.grpUndoRedo.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.nudURS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudURMB)).EndInit();
			this.ResumeLayout( false );
		}

		/// <summary>
		/// Parses tb.Text with Convert.ToInt32, which throws on non-integer or overflowing text,
		/// and throws for an out-of-range value so both cases share the catch. For example, "20000"
		/// with the range 1 to 10000 shows the message, focuses the box, selects its whole text,
		/// sets Value to 0 and returns false.
		/// </summary>
		private bool CheckIntInRange( TextBox tb, int Low, int High, out int Value ) {
			try {
				Value = Convert.ToInt32( tb.Text );
				if( Value < Low || Value > High ) {
					throw new Exception();
				}
				return true;
			}
			catch {
				MessageBox.Show( "Please enter an integer number between " + Low.ToString() + " and " + High.ToString() + " inclusive.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				tb.Focus();
				tb.SelectionStart = 0;
				tb.SelectionLength = tb.Text.Length;
				Value = 0;
				return false;
			}
		}

		/// <summary>
		/// Each check returns on the first failure, so the dialog stays open with the bad box
		/// selected and no PrefGUI field has been touched yet.
		/// </summary>
		private void cmdOK_Click( object sender, System.EventArgs e ) {
			int CircRad, ColWidth, ColHeight, ColHSpace, ColVSpace, ColsNr, DefWeight, DefCap, Delay, GridW, GridH;
			if( !CheckIntInRange( txtRadius, 1, 10000, out CircRad ) ) return;
			if( !CheckIntInRange( txtColWidth, 1, 10000, out ColWidth ) ) return;
			if( !CheckIntInRange( txtColHeight, 1, 10000, out ColHeight ) ) return;
			if( !CheckIntInRange( txtColHSpace, 1, 10000, out ColHSpace ) ) return;
			if( !CheckIntInRange( txtColVSpace, 1, 10000, out ColVSpace ) ) return;
			if( !CheckIntInRange( txtColsNr, 1, 100, out ColsNr ) ) return;
			if( !CheckIntInRange( txtWeight, 0, System.Int32.MaxValue, out DefWeight ) ) return;
			if( !CheckIntInRange( txtCap, 0, System.Int32.MaxValue, out DefCap ) ) return;
			if( !CheckIntInRange( txtDelay, 5, 100000, out Delay ) ) return;
			if( !CheckIntInRange( txtGridW, 1, 500, out GridW ) ) return;
			if( !CheckIntInRange( txtGridH, 1, 500, out GridH ) ) return;

			frmMain.PrefGUI.CircRad = CircRad;
			frmMain.PrefGUI.ColWidth = ColWidth;
			frmMain.PrefGUI.ColHeight = ColHeight;
			frmMain.PrefGUI.ColHSpace = ColHSpace;
			frmMain.PrefGUI.ColVSpace = ColVSpace;
			frmMain.PrefGUI.ColsNr = ColsNr;
			frmMain.PrefGUI.GridW = GridW;
			frmMain.PrefGUI.GridH = GridH;
			frmMain.PrefGUI.ShowGrid = this.chkGridShow.Checked;
			frmMain.PrefGUI.AlignGrid = this.chkGridAlign.Checked;
			// The box takes hundredths of a second and the stored value is ten times larger, so an
			// entry of 50 is stored as 500.
			frmMain.PrefGUI.Delay = Delay * 10;
			frmMain.PrefGUI.PrettyG = chkPrettyG.Checked;
			// Maps the combo index to the stored style: "Rectangle" (index 0) becomes 1 and
			// "Ellipse" (index 1) becomes 2. frmPrefs_Load applies the reverse mapping.
			frmMain.PrefGUI.EdgesStyle = cboEdgesStyle.SelectedIndex + 1;
			frmMain.PrefGUI.DefWeight = DefWeight;
			frmMain.PrefGUI.DefCap = DefCap;
			// Stores 1 for numbers and 2 for letters. frmPrefs_Load checks only for 1 and treats
			// any other value as letters.
			frmMain.PrefGUI.NodeNames = optNumbers.Checked ? 1 : 2;
			frmMain.PrefGUI.AddPrefix = chkAddPrefix.Checked;
			frmMain.PrefGUI.AddSuffix = chkAddSuffix.Checked;
			frmMain.PrefGUI.Prefix = txtAddPrefix.Text;
			frmMain.PrefGUI.Suffix = txtAddSuffix.Text;
			// Colors are read from the swatch labels, where ColorChanged_Clicked and
			// btnDefaultColors_Clicked left them.
			frmMain.PrefGUI.BackColor = lblBackColor.BackColor;
			frmMain.PrefGUI.NodeColor = lblNodeColor.BackColor;
			frmMain.PrefGUI.EdgeColor = lblEdgeColor.BackColor;
			frmMain.limURMB = (int)nudURMB.Value;
			frmMain.limURS = (int)nudURS.Value;
			frmMain.bURMB = chkURMB.Checked;
			frmMain.bURS = chkURS.Checked;
			Close();
		}

		/// <summary>
		/// cmdCancel is also the form's CancelButton, so pressing Escape reaches this same path and
		/// discards all edits.
		/// </summary>
		private void cmdCancel_Click( object sender, System.EventArgs e ) {
			Close();
		}

		private void frmPrefs_Load( object sender, System.EventArgs e ) {
			txtRadius.Text = frmMain.PrefGUI.CircRad.ToString();
			txtColWidth.Text = frmMain.PrefGUI.ColWidth.ToString();
			txtColHeight.Text = frmMain.PrefGUI.ColHeight.ToString();
			txtColVSpace.Text = frmMain.PrefGUI.ColVSpace.ToString();
			txtColHSpace.Text = frmMain.PrefGUI.ColHSpace.ToString();
			txtColsNr.Text = frmMain.PrefGUI.ColsNr.ToString();
			txtGridW.Text = frmMain.PrefGUI.GridW.ToString();
			txtGridH.Text = frmMain.PrefGUI.GridH.ToString();
			this.chkGridShow.Checked = frmMain.PrefGUI.ShowGrid;
			this.chkGridAlign.Checked = frmMain.PrefGUI.AlignGrid;
			txtWeight.Text = frmMain.PrefGUI.DefWeight.ToString();
			txtCap.Text = frmMain.PrefGUI.DefCap.ToString();
			// Integer division reverses the times-ten scaling on OK, so a stored 505 is shown as
			// 50.
			txtDelay.Text = ( frmMain.PrefGUI.Delay / 10 ).ToString();
			if( frmMain.PrefGUI.NodeNames == 1 )
				optNumbers.Checked = true;
			else
				optLetters.Checked = true;
			chkAddPrefix.Checked = frmMain.PrefGUI.AddPrefix;
			chkAddSuffix.Checked = frmMain.PrefGUI.AddSuffix;
			txtAddPrefix.Text = frmMain.PrefGUI.Prefix;
			txtAddSuffix.Text = frmMain.PrefGUI.Suffix;
			cboEdgesStyle.SelectedIndex = frmMain.PrefGUI.EdgesStyle - 1;

			lblBackColor.BackColor = frmMain.PrefGUI.BackColor;
			lblNodeColor.BackColor = frmMain.PrefGUI.NodeColor;
			lblEdgeColor.BackColor = frmMain.PrefGUI.EdgeColor;

			chkPrettyG.Checked = frmMain.PrefGUI.PrettyG;
			// Each chained assignment enables the spinner and its label to match the stored flag.
			// Setting Checked may also raise chkURMB_CheckedChanged, which applies the same state.
			nudURMB.Enabled = lblURMB.Enabled = chkURMB.Checked = frmMain.bURMB;
			nudURS.Enabled = lblURS.Enabled = chkURS.Checked = frmMain.bURS;
			// NumericUpDown throws if the assigned value lies outside its Minimum..Maximum range.
			// limURMB must be 3 to 999, and limURS 0 to 99 on the next line.
			nudURMB.Value = frmMain.limURMB;
			nudURS.Value = frmMain.limURS;
		}

		private void chkURMB_CheckedChanged( object sender, System.EventArgs e ) {
			this.lblURMB.Enabled = this.nudURMB.Enabled = chkURMB.Checked;
		}

		private void chkURS_CheckedChanged( object sender, System.EventArgs e ) {
			this.lblURS.Enabled = this.nudURS.Enabled = chkURS.Checked;
		}

		/// <summary>
		/// One handler serves all three swatch labels and picks the target by comparing the sender.
		/// The shared dialog is seeded with the swatch's current color, and only an OK result
		/// replaces it.
		/// </summary>
		private void ColorChanged_Clicked( object sender, System.EventArgs e ) {
			if( sender == lblBackColor ) {
				colorDialog1.Color = lblBackColor.BackColor;
				if( colorDialog1.ShowDialog( this ) == DialogResult.OK ) lblBackColor.BackColor = colorDialog1.Color;
			}
			else if( sender == lblNodeColor ) {
				colorDialog1.Color = lblNodeColor.BackColor;
				if( colorDialog1.ShowDialog( this ) == DialogResult.OK ) lblNodeColor.BackColor = colorDialog1.Color;
			}
			else if( sender == lblEdgeColor ) {
				colorDialog1.Color = lblEdgeColor.BackColor;
				if( colorDialog1.ShowDialog( this ) == DialogResult.OK ) lblEdgeColor.BackColor = colorDialog1.Color;
			}
		}

		/// <summary>
		/// Only the swatches change here. The defaults reach PrefGUI only if OK later succeeds.
		/// </summary>
		private void btnDefaultColors_Clicked( object sender, System.EventArgs e ) {
			lblBackColor.BackColor = frmMain.DefBackColor;
			lblNodeColor.BackColor = frmMain.DefNodeColor;
			lblEdgeColor.BackColor = frmMain.DefEdgeColor;
		}

		/// <summary>
		/// The prefix text box is editable only while its check box is ticked. Its text is still
		/// saved on OK whether or not the box is ticked.
		/// </summary>
		private void chkAddPrefix_CheckedChanged( object sender, System.EventArgs e ) {
			txtAddPrefix.Enabled = chkAddPrefix.Checked;
		}

		private void chkAddSuffix_CheckedChanged( object sender, System.EventArgs e ) {
			txtAddSuffix.Enabled = chkAddSuffix.Checked;
		}

		private void nudURMB_ValueChanged( object sender, System.EventArgs e ) {
			nudURMB.Value = nudURMB.Value;
		}
	}
}
