/*
 * Checks which name General.NewNodeName gives a new vertex under the numbers and letters settings
 * of frmMain.PrefGUI, with a prefix and suffix added. The saved settings are put back in finally.
 */
using Xunit;

namespace Graph_Magics.Tests
{
    public class GeneralTests
    {
        [Fact]
        public void SetNodeNameUsesNumbersOrLettersWithAffixesAndSkipsTakenNames()
        {
            frmMain.PrefGUIStruct saved = frmMain.PrefGUI;
            try
            {
                Graph g = new Graph(10);
                g.n = 2;
                g.nodes[0].text = "3";
                frmMain.PrefGUI.NodeNames = NodeNameEntry.Numbers;
                // The expected name is "4", not "3", since vertex 0 already holds "3".
                Assert.Equal("4", General.NewNodeName(g));
                frmMain.PrefGUI.NodeNames = 2;
                Assert.Equal("c", General.NewNodeName(g));
                Assert.Equal("bb", General.NewNodeName(g, 27));
                frmMain.PrefGUI.AddPrefix = frmMain.PrefGUI.AddSuffix = true;
                frmMain.PrefGUI.Prefix = "v";
                frmMain.PrefGUI.Suffix = "'";
                Assert.Equal("vc'", General.NewNodeName(g));
            }
            finally
            {
                frmMain.PrefGUI = saved;
            }
        }
    }
}
