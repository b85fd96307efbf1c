using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Graph_Magics
{
	/// <summary>
	/// Registration dialog. The name and the key the user types are checked with RegK.opreg;
	/// only an accepted pair is stored, as the 100-byte "Rec" value that Main reads back at the
	/// next start. On acceptance frmMain.RNume holds the name and frmMain.RData is -2.
	/// </summary>
	public class frmRegister : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		private System.ComponentModel.Container components = null;

		// Layout of the record Main reads (len==100): bytes 0..15 hold the key, bytes 25..94 the
		// name (Main's B50AA..0x5E) and byte 99 the name length, all encoded with RegK.cript.
		private const int RecLength = 100;
		private const int KeyLength = 16;
		private const int NameStart = 25;
		private const int MaxNameLength = 0x46;

		public frmRegister()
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
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblKey = new System.Windows.Forms.Label();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(280, 32);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Enter your name and your registration key exactly as you received them.";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(8, 51);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(34, 16);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(64, 48);
			this.txtName.MaxLength = 70;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(224, 20);
			this.txtName.TabIndex = 2;
			this.txtName.Text = "";
			// 
			// lblKey
			// 
			this.lblKey.AutoSize = true;
			this.lblKey.Location = new System.Drawing.Point(8, 79);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(24, 16);
			this.lblKey.TabIndex = 3;
			this.lblKey.Text = "Key";
			// 
			// txtKey
			// 
			this.txtKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtKey.Location = new System.Drawing.Point(64, 76);
			this.txtKey.MaxLength = 16;
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(224, 20);
			this.txtKey.TabIndex = 4;
			this.txtKey.Text = "";
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(136, 108);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(72, 23);
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "Register";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(216, 108);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 23);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmRegister
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(296, 139);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.lblKey);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegister";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.Load += new System.EventHandler(this.frmRegister_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmRegister_Load(object sender, System.EventArgs e)
		{
			txtKey.Text="";
			if (frmMain.RNume.Length!=0)
				lblInfo.Text="Registered to "+frmMain.RNume+".";
			else lblInfo.Text="Enter your name and your registration key exactly as you received them.";
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			string name=txtName.Text;
			string key=txtKey.Text;
			uint c;

			if (name.Length==0 || name.Length>MaxNameLength)
			{
				MessageBox.Show(this, "Please enter a name of 1 to "+MaxNameLength+" characters.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// opreg throws on a name too long for its 512-bit block; that name is refused too.
			try { RegK.opreg(name, key, out c); }
			catch { c=1; }
			if (c!=0)
			{
				MessageBox.Show(this, "The name or the key is not valid.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The record must give back an accepted pair when Main reads it; a name whose
			// characters do not fit in a byte would not.
			byte[] rec=MakeRecord(name, key);
			string stored=ReadRecord(rec);
			if (stored==null)
			{
				MessageBox.Show(this, "This name can't be stored. Please type it exactly as you received it.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try
			{
				// Main's reg key
				string rk1="{83G9B4RX";
				string rk2=rk1+"-74DGR";
				string rk3=rk2+"-9FH38";
				string rk4=rk3+"-47513";
				string rk5=rk4+"-893FKT93JQ}";
				Microsoft.Win32.RegistryKey rk=Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\WinRgam\\"+rk5+"\\Proc64", true);
				if (rk==null) rk=Microsoft.Win32.Registry.CurrentUser.CreateSubKey ("Software\\WinRgam\\"+rk5+"\\Proc64");
				rk.SetValue ("Rec", rec);
				rk.Close ();
			}
			catch
			{
				MessageBox.Show(this, "The registration could not be saved.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			frmMain.RNume=stored;
			frmMain.RData=-2;
			MessageBox.Show(this, "Thank you for registering.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
			this.DialogResult=DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Builds the 100-byte record. The key part is a 17-byte block whose last byte is the
		/// length 16 (Main's block ends in 0, which decript also reads as 16); the name part is a
		/// 71-byte block whose last byte is the name length. RegK.cript encodes both; bytes
		/// 16..24 and 95..98 stay 0.
		/// </summary>
		private static byte[] MakeRecord(string name, string key)
		{
			int i;
			byte[] rec=new byte[RecLength];

			byte[] rand=new byte[KeyLength+1];
			for (i=0;i<KeyLength;i++)
				rand[i]=(byte)key[i];
			rand[KeyLength]=KeyLength;
			RegK.cript(ref rand);
			for (i=0;i<KeyLength;i++)
				rec[i]=rand[i];

			byte[] rnm=new byte[MaxNameLength+1];
			for (i=0;i<name.Length;i++)
				rnm[i]=(byte)name[i];
			rnm[MaxNameLength]=(byte)name.Length;
			RegK.cript(ref rnm);
			for (i=0;i<MaxNameLength;i++)
				rec[NameStart+i]=rnm[i];
			rec[RecLength-1]=rnm[MaxNameLength];

			return rec;
		}

		/// <summary>
		/// Reads the record the way Main does. Returns the name if opreg accepts the name and
		/// key read back, otherwise null.
		/// </summary>
		private static string ReadRecord(byte[] rec)
		{
			int i;
			byte[] rand=new byte[KeyLength+1];
			byte[] rnm=new byte[MaxNameLength+1];
			for (i=0;i<KeyLength;i++)
				rand[i]=rec[i];
			for (i=NameStart;i<NameStart+MaxNameLength;i++)
				rnm[i-NameStart]=rec[i];
			rnm[MaxNameLength]=rec[RecLength-1];

			RegK.decript(ref rand);
			RegK.decript(ref rnm);

			int len=rnm[MaxNameLength];
			if (len<=0 || len>MaxNameLength) return null;

			string Name="", Reg2="";
			for (i=0;i<KeyLength;i++)
				Reg2=Reg2+((char)rand[i]);
			for (i=0;i<len;i++)
				Name=Name+((char)rnm[i]);

			uint c;
			RegK.opreg(Name, Reg2, out c);
			return c==0 ? Name : null;
		}
	}
}
