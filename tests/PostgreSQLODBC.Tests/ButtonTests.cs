using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PostgreSQLODBC.Tests
{
    public class ButtonTests
    {
        [Fact]
        public void DocumentationAndDatabaseButtonsNameTheMissingPath()
        {
            // Under the test host the running executable lies in the SDK, with no documentation
            // beside it, while the build puts it beside the program, which is copied here; the
            // database folder does not exist on a test machine.
            var document = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Dokumentation", "Dokumentation.pdf");
            var databases = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BG", "IPW_Daten");
            Assert.False(File.Exists(document));
            var shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dokumentation", "Dokumentation.pdf");
            Assert.True(File.Exists(shipped));
            Assert.False(Directory.Exists(databases));

            using (var driver = new FormDriver())
            {
                driver.Show();

                driver.Click("btnDocumentation");
                driver.Click("btnDatabases");

                Assert.Equal(2, driver.Boxes.Count);
                Assert.Contains(document, driver.Boxes[0].Text);
                Assert.Contains(databases, driver.Boxes[1].Text);
            }
        }

        [Fact]
        public void CloseEndsTheApplication()
        {
            using (var driver = new FormDriver())
            using (var click = new Timer { Interval = 200 })
            {
                // Started as Program.Main starts it; should the button leave the form open, the
                // form is closed here so that the loop still returns.
                var closedByButton = false;
                click.Tick += (sender, e) =>
                {
                    click.Stop();
                    driver.Control<Button>("btnClose").PerformClick();
                    closedByButton = driver.Form.IsDisposed;
                    driver.Form.Close();
                };
                click.Start();

                Application.Run(driver.Form);

                Assert.True(closedByButton);
                Assert.Empty(Application.OpenForms);
            }
        }
    }
}
