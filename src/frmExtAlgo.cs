/*
 * A fixed-size dialog that shows a FoldersTree and an OK button, which closes the dialog with
 * DialogResult.OK when the form is shown modally.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Graph_Magics
{
  public class frmExtAlgo : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button cmdOK;
    /// <summary>
    /// The tree builds its nodes on its own Load, so it shows folders without any setup from this
    /// form.
    /// </summary>
    private Graph_Magics.FoldersTree foldersTree1;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public frmExtAlgo()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.cmdOK = new System.Windows.Forms.Button();
      this.foldersTree1 = new Graph_Magics.FoldersTree();
      this.SuspendLayout();
      // 
      // cmdOK
      // 
      this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdOK.Location = new System.Drawing.Point(248, 184);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.Size = new System.Drawing.Size(64, 22);
      this.cmdOK.TabIndex = 0;
      this.cmdOK.Text = "OK";
      // 
      // foldersTree1
      // 
      this.foldersTree1.Location = new System.Drawing.Point(8, 8);
      this.foldersTree1.Name = "foldersTree1";
      this.foldersTree1.Size = new System.Drawing.Size(208, 152);
      this.foldersTree1.TabIndex = 1;
      // 
      // frmExtAlgo
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(314, 207);
      this.Controls.AddRange(new System.Windows.Forms.Control[] { this.foldersTree1,
                                                                  this.cmdOK});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "frmExtAlgo";
      this.Text = "Apply algorithms on external graphs";
      this.ResumeLayout(false);
    }
    #endregion
  }
}
