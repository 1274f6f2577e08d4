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
                Assert.Equal("AnmeldenTabPage", app.Tab);
                Assert.Equal(7, Ui.Run(() => app.Get<TabControl>("tabControl1").TabPages.Count));
                Assert.Equal(-1, app.Level);
                Assert.Equal(App.Txt(mainForm.textIndex.Anmelden), app.Get<Button>("AnmeldenButton").Text);
            }
        }
    }
}
