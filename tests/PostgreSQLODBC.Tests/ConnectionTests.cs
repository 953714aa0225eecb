/*
 * Drives the main form through the connection check and data source creation against a live
 * server, asserting which message boxes appear and which buttons end up enabled. Each test fills
 * the five fields and clicks the check before the create button, because creation is expected to
 * be enabled only after a passing check. The successful create leaves a data source named IPW_DV
 * behind, so that test removes it in a finally block through OdbcUtility.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PostgreSQLODBC.Tests
{
    /// <summary>
    /// Runs against the local PostgreSQL server with the role and database that .ci/run creates.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// ODBC driver name passed with IPW_DV to OdbcUtility.RemoveTemporaryDsn in the cleanup of
        /// the create test.
        /// </summary>
        private const string Driver = "PostgreSQL Unicode";

        [Fact]
        public void CheckPassesWithRightValuesRemovesTemporaryDsnAndEditingDisablesCreation()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                driver.Fill("localhost", "5432", "ipw_database", "ipw", "ipw");

                driver.Click("btnCheckConnection");

                // The whole sequence is compared, so an extra box or a different caption or text
                // fails the test.
                Assert.Equal(new[] { ("Erfolg", "Der Verbindungstest war erfolgreich.") }, driver.Boxes);
                var create = driver.Control<Button>("btnCreateODBCDataSource");
                Assert.True(create.Enabled);
                // unixODBC keeps user data sources in ~/.odbc.ini.
                var userIni = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".odbc.ini"));
                // The check works through a temporary data source named frmMain.TestDsnName, whose
                // section must be gone from the user file once the check returns.
                Assert.DoesNotContain("[" + Forms.frmMain.TestDsnName + "]", userIni);

                // Changing the server text after a passing check is expected to turn creation off
                // again.
                driver.Control<TextBox>("tbServer").Text = "127.0.0.1";
                Assert.False(create.Enabled);
            }
        }

        [Fact]
        public void CheckFailsWithWrongPassword()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                driver.Fill("localhost", "5432", "ipw_database", "ipw", "falsch");

                driver.Click("btnCheckConnection");

                // Assert.Single fails unless exactly one box appeared, and that box's caption must
                // mark failure.
                Assert.Equal("Fehlgeschlagen", Assert.Single(driver.Boxes).Caption);
                Assert.False(driver.Control<Button>("btnCreateODBCDataSource").Enabled);
            }
        }

        [Fact]
        public void CreateAfterPassingCheckWritesDsnThatAnswersQueries()
        {
            try
            {
                using (var driver = new FormDriver())
                {
                    driver.Show();
                    driver.Fill("localhost", "5432", "ipw_database", "ipw", "ipw");
                    driver.Click("btnCheckConnection");

                    driver.Click("btnCreateODBCDataSource");

                    // ConvertAll keeps only the captions, one from the check and one from the
                    // create.
                    Assert.Equal(new[] { "Erfolg", "Erfolg" }, driver.Boxes.ConvertAll(b => b.Caption));
                }

                // Connecting by the data source name alone, with no other keywords, tests what the
                // form wrote, and the query must return the database that was filled in.
                using (var conn = new OdbcConnection("dsn=IPW_DV"))
                {
                    conn.Open();
                    Assert.Equal("ipw_database", new OdbcCommand("select current_database()", conn).ExecuteScalar());
                }
            }
            finally
            {
                // Runs even when an assertion fails, so IPW_DV does not remain for later tests.
                OdbcUtility.RemoveTemporaryDsn(Driver, "IPW_DV");
            }
        }

        [Fact]
        public void FailedCreateDisablesCreationAndLeavesCheckForRetest()
        {
            using (var driver = new FormDriver())
            {
                driver.Show();
                driver.Fill("localhost", "5432", "ipw_database", "ipw", "ipw");
                driver.Click("btnCheckConnection");

                // unixODBC writes user data sources to the file that ODBCINI names; this one lies
                // in a folder that does not exist, so writing the data source fails.
                Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(Path.GetTempPath(), "ipw-fehlt", "odbc.ini"));
                try
                {
                    driver.Click("btnCreateODBCDataSource");
                }
                finally
                {
                    // Cleared in finally so that later tests write to the default user file again.
                    Environment.SetEnvironmentVariable("ODBCINI", null);
                }

                // A failed create shows an error box after the check's success box, turns creation
                // off and leaves the check button usable for a retest.
                Assert.Equal(new[] { "Erfolg", "Fehler" }, driver.Boxes.ConvertAll(b => b.Caption));
                Assert.False(driver.Control<Button>("btnCreateODBCDataSource").Enabled);
                Assert.True(driver.Control<Button>("btnCheckConnection").Enabled);
            }
        }

        [Fact]
        public void CreateDataSourceFailsForDriverThatIsNotInstalled()
        {
            // The utility must report the missing driver by returning false; an exception would
            // fail the test.
            Assert.False(OdbcUtility.CreateDataSource("Kein Treiber", "ipwNODRIVERipw", "localhost", "ipw_database", "ipw", "ipw", "5432"));
        }
    }
}
