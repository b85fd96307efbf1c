/*
 * Lets the user find a vertex of frmMain.graph by name or by ID and pick what to do with it. Load
 * fills both combo boxes from the node data and then sorts them. Typing in a text box moves its
 * combo to the first entry not below the text, and picking from a combo copies the entry back into
 * the text box. The GO buttons store the matching node position in result, which stays -1 when
 * nothing matches; the caller reads result, operation and Centered afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Graph_Magics
{
	/// <summary>
	/// Summary description for frmGotoNode.
	/// </summary>
	public class frmGotoNode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button cmdOKName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtIndex;
		private System.Windows.Forms.Button cmdOKIndex;
		private System.Windows.Forms.ComboBox cboName;
		private System.Windows.Forms.ComboBox cboIndex;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboMovement;
		private System.Windows.Forms.CheckBox chkCenter;

		public	int result;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set while a text handler moves a combo selection, so the combo's handler does not
		/// overwrite the text being typed.
		/// </summary>
		private bool AutoCompleting = false;
		public bool Centered=true;
		// 0 = none, 1 = select vertex, 2 = add to selected vertices
		public int operation=0;
   
		public frmGotoNode()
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
			this.txtName = new System.Windows.Forms.TextBox();
			this.cmdOKName = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtIndex = new System.Windows.Forms.TextBox();
			this.cmdOKIndex = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cboName = new System.Windows.Forms.ComboBox();
			this.cboIndex = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboMovement = new System.Windows.Forms.ComboBox();
			this.chkCenter = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(72, 10);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(112, 20);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// cmdOKName
			// 
			this.cmdOKName.Location = new System.Drawing.Point(190, 10);
			this.cmdOKName.Name = "cmdOKName";
			this.cmdOKName.Size = new System.Drawing.Size(32, 22);
			this.cmdOKName.TabIndex = 1;
			this.cmdOKName.Text = "GO";
			this.cmdOKName.Click += new System.EventHandler(this.cmdOKName_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Vertex name";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(4, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Vertex ID";
			// 
			// txtIndex
			// 
			this.txtIndex.Location = new System.Drawing.Point(72, 64);
			this.txtIndex.Name = "txtIndex";
			this.txtIndex.Size = new System.Drawing.Size(112, 20);
			this.txtIndex.TabIndex = 3;
			this.txtIndex.Text = "";
			this.txtIndex.TextChanged += new System.EventHandler(this.txtIndex_TextChanged);
			// 
			// cmdOKIndex
			// 
			this.cmdOKIndex.Location = new System.Drawing.Point(190, 64);
			this.cmdOKIndex.Name = "cmdOKIndex";
			this.cmdOKIndex.Size = new System.Drawing.Size(32, 22);
			this.cmdOKIndex.TabIndex = 4;
			this.cmdOKIndex.Text = "GO";
			this.cmdOKIndex.Click += new System.EventHandler(this.cmdOKIndex_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(150, 165);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 22);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cboName
			// 
			this.cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboName.Location = new System.Drawing.Point(72, 32);
			this.cboName.Name = "cboName";
			this.cboName.Size = new System.Drawing.Size(112, 21);
			this.cboName.TabIndex = 2;
			this.cboName.SelectedIndexChanged += new System.EventHandler(this.cboName_SelectedIndexChanged);
			// 
			// cboIndex
			// 
			this.cboIndex.Location = new System.Drawing.Point(72, 86);
			this.cboIndex.Name = "cboIndex";
			this.cboIndex.Size = new System.Drawing.Size(112, 21);
			this.cboIndex.TabIndex = 5;
			this.cboIndex.SelectedIndexChanged += new System.EventHandler(this.cboIndex_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Operation";
			// 
			// cboMovement
			// 
			this.cboMovement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMovement.ItemHeight = 13;
			this.cboMovement.Items.AddRange(new object[] {
															 "None",
															 "Select Vertex",
															 "Add to Selected Vertices"});
			this.cboMovement.Location = new System.Drawing.Point(72, 117);
			this.cboMovement.Name = "cboMovement";
			this.cboMovement.Size = new System.Drawing.Size(150, 21);
			this.cboMovement.TabIndex = 6;
			this.cboMovement.SelectedIndexChanged += new System.EventHandler(this.cboMovement_SelectedIndexChanged);
			// 
			// chkCenter
			// 
			this.chkCenter.Checked = true;
			this.chkCenter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCenter.Location = new System.Drawing.Point(4, 144);
			this.chkCenter.Name = "chkCenter";
			this.chkCenter.Size = new System.Drawing.Size(164, 16);
			this.chkCenter.TabIndex = 7;
			this.chkCenter.Text = "Center Screen on Vertex";
			this.chkCenter.CheckedChanged += new System.EventHandler(this.chkCenter_CheckedChanged);
			// 
			// frmGotoNode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(229, 191);
			this.Controls.Add(this.chkCenter);
			this.Controls.Add(this.cboMovement);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtIndex);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.cboIndex);
			this.Controls.Add(this.cboName);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOKIndex);
			this.Controls.Add(this.cmdOKName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGotoNode";
			this.Text = "Go To Vertex";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmGotoNode_Closing);
			this.Load += new System.EventHandler(this.frmGotoNode_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cmdOKName_Click(object sender, System.EventArgs e)
		{            
			// The search goes by text, not by SelectedIndex, because sorting the combo breaks the
			// link between item position and node position. A selection only has to exist. Names
			// match ignoring case, and the first hit wins.
			if (cboName.SelectedIndex>=0)
			{
				for (int i=0;i<frmMain.graph.n;i++)                               
					if (String.Compare(txtName.Text,frmMain.nodedata[i].text,true)==0) {result=i;break;}
			
				if (result<0) MessageBox.Show(this,"Such vertex doesn't exist","Go To Vertex",
						MessageBoxButtons.OK,MessageBoxIcon.Information);
				else Close();                        
			}
		}

		private void cmdOKIndex_Click(object sender, System.EventArgs e)
		{
			if (cboIndex.SelectedIndex>=0)
			{                
				for (int i=0;i<frmMain.graph.n;i++)                               
					if (String.Compare(txtIndex.Text,frmMain.graph.nodes[i].Index.ToString()) == 0) {result=i;break;}
			
				if (result<0) MessageBox.Show(this,"Such vertex doesn't exist","Go To Vertex",
						MessageBoxButtons.OK,MessageBoxIcon.Information);
				else Close();                        
			}           		
		}

		private void frmGotoNode_Load(object sender, System.EventArgs e)
		{
			// Only the first load sets the default operation, so a reused form keeps the earlier
			// choice; result is reset on every load.
			if (cboMovement.SelectedIndex<0) cboMovement.SelectedIndex=1;
			result=-1;
			
			int n=frmMain.graph.n;
			// Sorting is off while the items are added in node order, then turned on for display
			// and for the prefix scan.
			cboName.Sorted=cboIndex.Sorted=false;
			cboName.Items.Clear();cboIndex.Items.Clear();
			for(int i=0;i<n;i++){
				cboName.Items.Add(frmMain.nodedata[i].text);
				cboIndex.Items.Add(frmMain.graph.nodes[i].Index);
			}
			cboIndex.Sorted=cboName.Sorted=true;
		}

		private void cboName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!AutoCompleting)  txtName.Text=cboName.Text;
		}

		private void cboIndex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!AutoCompleting) txtIndex.Text=cboIndex.Text;
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// With Alpha, Beta and Gamma, typing "b" selects Beta; if every name is smaller, as
			// with "z", the current selection is kept.
			int t=0;
			while(t<cboName.Items.Count && (String.Compare(cboName.Items[t].ToString(),txtName.Text,true)<0)) t++;
			if (t>=cboName.Items.Count) t=cboName.SelectedIndex;
			AutoCompleting=true;
			cboName.SelectedIndex=t;
			AutoCompleting=false;


		}

		private void txtIndex_TextChanged(object sender, System.EventArgs e)
		{
			int t=0;
			while(t<cboIndex.Items.Count && (String.Compare(cboIndex.Items[t].ToString(),txtIndex.Text,true)<0)) t++;
			if (t>=cboIndex.Items.Count) t=cboIndex.SelectedIndex;
			AutoCompleting=true;
			cboIndex.SelectedIndex=t;
			AutoCompleting=false;
		}

		private void chkCenter_CheckedChanged(object sender, System.EventArgs e)
		{
			Centered=chkCenter.Checked;
		}

		private void cboMovement_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			operation=cboMovement.SelectedIndex;
		}

		private void frmGotoNode_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			cmdCancel_Click(null,null);
		}
	}
}
