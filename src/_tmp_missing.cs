using System.Windows.Forms;
namespace Graph_Magics {
 public static class License { public static long TrialStartDate; }
 public class frmTrial : Form {}
 public class frmRegister : Form {}
 public class frmAbout : Form {}
 public class frmImgFormat : Form { public Label lblBorderColor; public NumericUpDown nudBorderWidth, nudMarginWidth, nudQuality; public ComboBox cboColorDepth, cboCompression; public void SetFormat(string ext){} }
 public partial class frmMain { private void InitializeComponent(){} }
}
