/*
 * Opens the main form and checks its intro label text and a 16-pixel-wide icon, with no message
 * box shown.
 */
using System.Windows.Forms;
using Xunit;

namespace PostgreSQLODBC.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensWithIntroTextAndIconFromResources()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();

                Assert.True(driver.Form.Visible);
                Assert.StartsWith("Dieser Assistent richtet", driver.Control<Label>("label7").Text);
                Assert.Equal(16, driver.Form.Icon.Width);
                Assert.Empty(driver.Boxes);
            }
        }
    }
}
