using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValneTro.Tests
{
    public class LoginTests
    {
        [Fact]
        public void FirstLoginWithTheStandardPasswordReplacesBothAndReachesLevelOne()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(1, "Ebene1Std");
                var seen = DialogWatcher.Take();
                Assert.Equal(1, app.Level);
                Assert.Contains("VTS-2024-0001-000123", app.Get<ToolStripStatusLabel>("SerialnumberStatusStrip").Text);
                Assert.Contains(seen, s => s.StartsWith("GarririxChangeBothPasswordsWindow"));
                Assert.Contains("order 22", device.Log);
            }
        }
    }
}
