/*
 * Starts the app without a device or login and checks the first screen: the login tab selected
 * among seven tabs, no level yet, and the login button text taken from the text table.
 */
using System.Windows.Forms;
using Xunit;

namespace ValneTro.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensOnTheLoginTabWithGermanTexts()
        {
            using (var app = new App())
            {
                TabControl tabs = app.Get<TabControl>("tabControl1");
                Assert.Equal("AnmeldenTabPage", Ui.Run(() => tabs.SelectedTab.Name));
                Assert.Equal(7, Ui.Run(() => tabs.TabPages.Count));
                // Before any login the level reads -1.
                Assert.Equal(-1, app.Level);
                // Row 0 of textArray holds the texts this test expects to be German, indexed by
                // the Anmelden entry of textIndex.
                Assert.Equal(mainForm.textArray[0, (int)mainForm.textIndex.Anmelden], app.Get<Button>("AnmeldenButton").Text);
            }
        }
    }
}
