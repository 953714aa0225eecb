/*
 * Checks that frmMain fills its fields from an existing IPW_DV data source under the current
 * user's registry key, and that it shows an error when a value is missing. Each test writes the
 * key, drives the form and deletes the key tree in finally, so the next test starts without that
 * data source.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PostgreSQLODBC.Tests
{
    public class PrefillTests
    {
        private const string DsnKey = @"SOFTWARE\ODBC\ODBC.INI\IPW_DV";

        /// <summary>
        /// Writes all five values, or all but Port when withPort is false; every value differs from
        /// the form's defaults, so a prefilled value can be told apart from a default.
        /// </summary>
        private static void WriteDsn(bool withPort)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(DsnKey))
            {
                key.SetValue("Database", "andere_db");
                key.SetValue("Password", "geheim");
                if (withPort)
                {
                    key.SetValue("Port", "5433");
                }
                key.SetValue("Servername", "db.example");
                key.SetValue("UID", "leser");
            }
        }

        [Fact]
        public void FieldsAreFilledFromExistingDsn()
        {
            WriteDsn(true);
            try
            {
                using (var driver = new FormDriver())
                {
                    driver.Show();

                    Assert.Empty(driver.Boxes);
                    Assert.Equal("db.example", driver.Control<TextBox>("tbServer").Text);
                    Assert.Equal("5433", driver.Control<TextBox>("tbPort").Text);
                    Assert.Equal("andere_db", driver.Control<TextBox>("tbDatabase").Text);
                    Assert.Equal("leser", driver.Control<TextBox>("tbUsername").Text);
                    Assert.Equal("geheim", driver.Control<TextBox>("tbPassword").Text);
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(DsnKey);
            }
        }

        [Fact]
        public void MissingValueShowsErrorAndKeepsDefaults()
        {
            WriteDsn(false);
            try
            {
                using (var driver = new FormDriver())
                {
                    driver.Show();

                    // With Port missing, the form shows one error box, and none of the three
                    // checked fields takes a value from the key, not even Servername or Database,
                    // which the key does contain.
                    Assert.Equal("Fehler", Assert.Single(driver.Boxes).Caption);
                    Assert.Equal("", driver.Control<TextBox>("tbServer").Text);
                    Assert.Equal("5432", driver.Control<TextBox>("tbPort").Text);
                    Assert.Equal("ipw_database", driver.Control<TextBox>("tbDatabase").Text);
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(DsnKey);
            }
        }
    }
}
