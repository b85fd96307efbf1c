/*
 * Runs the program's private Main with hooks on App that click through the trial dialog and then
 * File > Exit in the main window. It checks the window title, the trial message and the 20-byte
 * record written to the registry on exit. A second test turns the status bar off, exits and
 * reopens, and checks that the preference came back from what was written.
 */
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Graph_Magics.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsTheTrialDialogThenTheMainWindowAndExitSavesTheLastRunTime()
        {
            bool trialShown = false;
            string title = null;
            App.Messages.Clear();
            // App calls OnDialog with each dialog it shows; the private cmdTrial button is found
            // by reflection and clicked to go on to the main window.
            App.OnDialog = f =>
            {
                if (f is frmTrial)
                {
                    trialShown = true;
                    ((Button)typeof(frmTrial).GetField("cmdTrial", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
                }
            };
            // File > Exit without App's DoEvents after it, which would take the quit message
            // Application.Run waits for.
            App.OnMain = f => { title = f.Text; f.Get<MenuItem>("miExit").PerformClick(); };
            try
            {
                // Main is given an existing graph of MaxN vertices if no earlier test made one.
                if (frmMain.graph == null) frmMain.graph = new Graph(frmMain.MaxN);
                typeof(frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                App.OnDialog = null;
                App.OnMain = null;
            }
            Assert.True(trialShown);
            Assert.EndsWith("(Unregistered)", title);
            Assert.Contains("This is a trial version. You can use it for 30 days more.", App.Messages);
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\WinRgam\{83G9B4RX-74DGR-9FH38-47513-893FKT93JQ}\Proc64");
            byte[] rec = (byte[])rk.GetValue("Rec"), last = new byte[8];
            Assert.Equal(20, rec.Length);
            // The last 8 of the 20 bytes are read back with RegK.date_decript as the time saved on
            // exit, which must lie after the trial start date.
            System.Array.Copy(rec, 12, last, 0, 8);
            Assert.True(RegK.date_decript(last) > License.TrialStartDate);
        }
    
        [Fact]
        public void PreferencesAreWrittenOnExitAndReadAtTheNextStart()
        {
            frmMain form = App.Open();
            form.PerformClick("miToolbarStatus");
            Assert.False(form.Get<StatusBar>("StatusBar1").Visible);
            form.PerformClick("miExit");
            // The register dialog goes with the window, so that no finalizer lays it out at exit.
            Assert.True(form.Get<frmRegister>("frmReg").IsDisposed);
            frmMain.ShowStatusBar = true;
            form = App.Open();
            Assert.False(frmMain.ShowStatusBar);
            Assert.False(form.Get<MenuItem>("miToolbarStatus").Checked);
            form.PerformClick("miToolbarStatus");
            form.Close();
        }
    }
}
