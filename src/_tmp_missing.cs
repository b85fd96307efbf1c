using System.Windows.Forms;
namespace Graph_Magics {
 public partial class frmMain { private void InitializeComponent(){} }
}
