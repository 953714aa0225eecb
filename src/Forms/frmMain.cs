/*
 * A Windows Forms dialog that collects PostgreSQL connection settings, tests them and saves them
 * as an ODBC data source under a fixed name. On load, Init fills the text boxes from that data
 * source's per-user ODBC.INI registry entry, if one exists. The check button builds a temporary
 * data source, queries it, removes it and, on success, enables the create button. Any edit in one
 * of the five text boxes disables the create button again, so it can only save values that passed
 * the most recent test. Two more buttons open a documentation PDF next to the executable and a
 * data folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PostgreSQLODBC.Forms
{
    public class frmMain : Form
    {
        /// <summary>
        /// Used only during CheckConnection, which creates this data source and then removes it.
        /// </summary>
        public const string TestDsnName = "ipwTESTipw";

        /// <summary>
        /// The one data source name that Init reads from the registry and the create button writes.
        /// </summary>
        private const string DsnName = "IPW_DV";

        private IContainer components;
        private Button btnCreateODBCDataSource;
        private Panel panel1;
        private Panel panel2;
        private Label label6;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanelData;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox tbServer;
        private TextBox tbUsername;
        private TextBox tbPassword;
        private Label label5;
        private Button btnDocumentation;
        private Button btnClose;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnCheckConnection;
        private Button btnDatabases;
        private Label label8;
        private Label label9;
        private TextBox tbPort;
        private TextBox tbDatabase;
        private ToolTip toolTip1;
        private Label label10;
        private Label label7;
        private Label label11;

        /// <summary>
        /// Init sets the focus again on Load, once the controls are visible.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            tbServer.Focus();
        }

        /// <summary>
        /// The driver is the last name from GetOdbcDriverNames that starts with "postgreSQL",
        /// ignoring case. For example, with "PostgreSQL ANSI" and then "PostgreSQL Unicode", the
        /// Unicode driver wins. A false result disables the create button. An exception only shows
        /// the message and leaves both buttons as they were.
        /// </summary>
        private void CreateOdbcDsn(string dsnName, string server, string database,
            string uid, string password, string port)
        {
            try
            {
                if (OdbcUtility.CreateDataSource(
                    OdbcUtility.GetOdbcDriverNames().LastOrDefault(d => d.StartsWith("postgreSQL", StringComparison.InvariantCultureIgnoreCase)),
                    dsnName, server, database, uid, password, port))
                {
                    MessageBox.Show("Die Verbindung wurde erfolgreich erstellt.", "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnCheckConnection.Enabled = true;
                }
                else
                {
                    MessageBox.Show("Die Verbindung konnte nicht erstellt werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    btnCreateODBCDataSource.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Die Verbindung konnte nicht erstellt werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns true only if the temporary data source was created and a query through it filled
        /// a DataSet. The values come from the text boxes, not from the registry.
        /// </summary>
        private bool CheckConnection()
        {
            var successful = false;

            try
            {
                var driver = OdbcUtility.GetOdbcDriverNames().LastOrDefault(d => d.StartsWith("postgreSQL", StringComparison.InvariantCultureIgnoreCase));

                var c = new Conn()
                {
                    Server = tbServer.Text,
                    Port = tbPort.Text,
                    Db = tbDatabase.Text,
                    Pwd = tbPassword.Text,
                    Uid = tbUsername.Text
                };

                // The test connects through a data source built by the same CreateDataSource call
                // the create button uses, so the values are checked in the form in which they will
                // be stored.
                if (OdbcUtility.CreateDataSource(driver, TestDsnName, c.Server, c.Db,
                    c.Uid, c.Pwd, c.Port))
                {
                    try
                    {
                        var ds = new DataSet();

                        var queryString = "select * from information_schema.tables";
                        // The connection string only names the temporary data source, and the
                        // using block closes the connection before it is removed.
                        using (var conn = new OdbcConnection("dsn=" + TestDsnName))
                        {
                            conn.Open();
                            var adapter = new OdbcDataAdapter(queryString, conn);
                            // Any failure while opening or filling lands in the catch below and
                            // leaves the result false.
                            adapter.Fill(ds);
                        }

                        successful = true;
                    }

                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        successful = false;
                    }

                    // Runs whether or not the query succeeded, but not when CreateDataSource
                    // returned false or threw.
                    OdbcUtility.RemoveTemporaryDsn(driver, TestDsnName);
                }
            }
            catch (Exception ex)
            {
            }

            // Stays false when the driver lookup or CreateDataSource threw, since the outer catch
            // swallows the exception.
            return successful;
        }

        private void Init()
        {
            tbServer.Focus();
            tbServer.Select();

            try
            {
                using (RegistryKey localKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI", true))
                if (localKey != null)
                {
                    // Existing settings are loaded only from the per-user ODBC.INI key, and only
                    // when a subkey named DsnName exists; like Windows, the name ignores case.
                    var exists = localKey.GetSubKeyNames().Contains(DsnName, StringComparer.OrdinalIgnoreCase);
                    if (exists)
                    {
                        using (RegistryKey dsnEntry = localKey.OpenSubKey(DsnName))
                        if (dsnEntry != null)
                        {
                            // All five values are read before any text box is set. If one value is
                            // missing, ToString on null throws, the catch shows the registry error
                            // and the boxes keep their designer defaults.
                            var db = dsnEntry.GetValue("Database").ToString();
                            var pw = dsnEntry.GetValue("Password").ToString();
                            var port = dsnEntry.GetValue("Port").ToString();
                            var server = dsnEntry.GetValue("Servername").ToString();
                            var uid = dsnEntry.GetValue("UID").ToString();

                            // Each assignment fires tb_TextChanged, which disables the create
                            // button, so loaded values must pass a test before they can be saved
                            // again.
                            tbServer.Text = server;
                            tbDatabase.Text = db;
                            tbPassword.Text = pw;
                            tbUsername.Text = uid;
                            tbPort.Text = port;
                        }
                    }
                }
            }

            catch (Exception e)
            {
                MessageBox.Show("Bei dem Versuch auf die Registry zuzugreifen, ist ein Fehler aufgetrerten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs only while the create button is enabled, which requires a successful test and no
        /// edit since.
        /// </summary>
        private void BtnCreateOdbcDataSource_Click(object sender, EventArgs e)
        {
            var c = new Conn()
            {
                Server = tbServer.Text,
                Port = tbPort.Text,
                Db = tbDatabase.Text,
                Pwd = tbPassword.Text,
                Uid = tbUsername.Text
            };

            CreateOdbcDsn(DsnName, c.Server, c.Db,
                c.Uid, c.Pwd, c.Port);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnCheckConnection_Click(object sender, EventArgs e)
        {
            if (CheckConnection())
            {
                MessageBox.Show("Der Verbindungstest war erfolgreich.", "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The only place in this class that enables the create button.
                btnCreateODBCDataSource.Enabled = true;
            }
            else
            {
                MessageBox.Show("Der Verbindungstest ist fehlgeschlagen. Bitte überprüfen Sie die Eingaben.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnDocumentation_Click(object sender, EventArgs e)
        {
            // The documentation is looked up in a "Dokumentation" subfolder of the executable's
            // folder.
            var programFolder = new FileInfo(Application.ExecutablePath).DirectoryName;

            // If the folder does not exist, the method returns without any message.
            if (!Directory.Exists(programFolder))
            {
                return;
            }
            else
            {
                var documentationFile = Path.Combine(programFolder, "Dokumentation", "Dokumentation.pdf");

                if (!File.Exists(documentationFile))
                {
                    MessageBox.Show($"Das Dokument {documentationFile} wurde auf dem System nicht gefunden.");
                    return;
                }

                // Start the child process.
                System.Diagnostics.Process.Start(documentationFile);
            }
        }

        private void btnDatabases_Click(object sender, EventArgs e)
        {
            // The folder lies under the machine-wide CommonApplicationData folder, not under the
            // user's profile.
            var accessFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BG", "IPW_Daten");

            if (!Directory.Exists(accessFolder))
            {
                MessageBox.Show($"Der Ordner {accessFolder} wurde auf dem System nicht gefunden.");
                return;
            }
            else
            {
                // Start the child process.
                System.Diagnostics.Process.Start(accessFolder);
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Shared by the server, port, database, user and password boxes.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            btnCreateODBCDataSource.Enabled = false;
        }

        private void label6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// components holds the ToolTip, so disposing it also frees the tooltips.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The create button starts disabled, and the port and database boxes get defaults that
        /// Init overwrites when a saved entry exists. The tooltip is created with the components
        /// container so that Dispose frees it. Layout is suspended while the controls are set up
        /// and resumed at the end, child panels before the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(frmMain));
            var textFont = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);

            this.btnCreateODBCDataSource = new Button();
            this.panel1 = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btnDocumentation = new Button();
            this.btnCheckConnection = new Button();
            this.btnClose = new Button();
            this.btnDatabases = new Button();
            this.panel2 = new Panel();
            this.label7 = new Label();
            this.label6 = new Label();
            this.panel3 = new Panel();
            this.tableLayoutPanelData = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.tbServer = new TextBox();
            this.tbUsername = new TextBox();
            this.tbPassword = new TextBox();
            this.label5 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.tbPort = new TextBox();
            this.tbDatabase = new TextBox();
            this.label10 = new Label();
            this.label11 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanelData.SuspendLayout();
            this.SuspendLayout();

            // btnCreateODBCDataSource
            this.btnCreateODBCDataSource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCreateODBCDataSource.Enabled = false;
            this.btnCreateODBCDataSource.FlatAppearance.BorderColor = Color.Silver;
            this.btnCreateODBCDataSource.FlatStyle = FlatStyle.Flat;
            this.btnCreateODBCDataSource.Location = new Point(446, 3);
            this.btnCreateODBCDataSource.Name = "btnCreateODBCDataSource";
            this.btnCreateODBCDataSource.Size = new Size(135, 23);
            this.btnCreateODBCDataSource.TabIndex = 7;
            this.btnCreateODBCDataSource.Text = "Verbindung erstellen";
            this.toolTip1.SetToolTip(this.btnCreateODBCDataSource, "Eine ODBC-Datenquelle mit den eingegebenen Parametern erstellen oder die bestehende ändern.");
            this.btnCreateODBCDataSource.UseVisualStyleBackColor = true;
            this.btnCreateODBCDataSource.Click += new EventHandler(this.BtnCreateOdbcDataSource_Click);

            // panel1
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 561);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(20);
            this.panel1.Size = new Size(765, 72);
            this.panel1.TabIndex = 2;

            // tableLayoutPanel2
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnDocumentation, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCheckConnection, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCreateODBCDataSource, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDatabases, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(20, 20);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(725, 32);
            this.tableLayoutPanel2.TabIndex = 6;

            // btnDocumentation
            this.btnDocumentation.AutoSize = true;
            this.btnDocumentation.DialogResult = DialogResult.Cancel;
            this.btnDocumentation.FlatAppearance.BorderColor = Color.Silver;
            this.btnDocumentation.FlatStyle = FlatStyle.Flat;
            this.btnDocumentation.Location = new Point(6, 3);
            this.btnDocumentation.Margin = new Padding(6, 3, 3, 3);
            this.btnDocumentation.Name = "btnDocumentation";
            this.btnDocumentation.Size = new Size(135, 25);
            this.btnDocumentation.TabIndex = 8;
            this.btnDocumentation.Text = "Dokumentation öffnen";
            this.toolTip1.SetToolTip(this.btnDocumentation, "Öffnet die Dokumentation.");
            this.btnDocumentation.UseVisualStyleBackColor = true;
            this.btnDocumentation.Click += new EventHandler(this.btnDocumentation_Click);

            // btnCheckConnection
            this.btnCheckConnection.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCheckConnection.FlatAppearance.BorderColor = Color.Silver;
            this.btnCheckConnection.FlatStyle = FlatStyle.Flat;
            this.btnCheckConnection.Location = new Point(305, 3);
            this.btnCheckConnection.Name = "btnCheckConnection";
            this.btnCheckConnection.Size = new Size(135, 23);
            this.btnCheckConnection.TabIndex = 6;
            this.btnCheckConnection.Text = "Verbindung prüfen";
            this.toolTip1.SetToolTip(this.btnCheckConnection, "Prüft die eingegebenen Daten auf Gültigkeit.\r\nHierzu müssen Server und Datenbank erreichbar sein.");
            this.btnCheckConnection.UseVisualStyleBackColor = true;
            this.btnCheckConnection.Click += new EventHandler(this.btnCheckConnection_Click);

            // btnClose
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = Color.Silver;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(587, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(135, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Schliessen";
            this.toolTip1.SetToolTip(this.btnClose, "Die Anwendung beenden.");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            // btnDatabases
            this.btnDatabases.AutoSize = true;
            this.btnDatabases.FlatAppearance.BorderColor = Color.Silver;
            this.btnDatabases.FlatStyle = FlatStyle.Flat;
            this.btnDatabases.Location = new Point(147, 3);
            this.btnDatabases.Name = "btnDatabases";
            this.btnDatabases.Size = new Size(135, 25);
            this.btnDatabases.TabIndex = 9;
            this.btnDatabases.Text = "Datenbankordner öffnen";
            this.toolTip1.SetToolTip(this.btnDatabases, "Öffnet den Dateiorder, der die Access-Datenbanken enthält.");
            this.btnDatabases.UseVisualStyleBackColor = true;
            this.btnDatabases.Click += new EventHandler(this.btnDatabases_Click);

            // panel2
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.panel2.ForeColor = Color.Blue;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(20);
            this.panel2.Size = new Size(765, 153);
            this.panel2.TabIndex = 3;

            // label7
            this.label7.Dock = DockStyle.Fill;
            this.label7.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.ForeColor = SystemColors.ControlText;
            this.label7.Location = new Point(20, 58);
            this.label7.Name = "label7";
            this.label7.Size = new Size(725, 75);
            this.label7.TabIndex = 2;
            this.label7.Text = resources.GetString("label7.Text");

            // label6
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Top;
            this.label6.ForeColor = Color.FromArgb(0, 51, 153);
            this.label6.Location = new Point(20, 20);
            this.label6.Name = "label6";
            this.label6.Padding = new Padding(0, 0, 0, 15);
            this.label6.Size = new Size(574, 38);
            this.label6.TabIndex = 1;
            this.label6.Text = "Intranet-Präventionswerkzeuge: Daten-Verbindung-Einrichtungsassistent";
            this.label6.Click += new EventHandler(this.label6_Click);

            // panel3
            this.panel3.Controls.Add(this.tableLayoutPanelData);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 153);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(20);
            this.panel3.Size = new Size(765, 408);
            this.panel3.TabIndex = 5;

            // tableLayoutPanelData
            this.tableLayoutPanelData.ColumnCount = 3;
            this.tableLayoutPanelData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66667F));
            this.tableLayoutPanelData.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanelData.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanelData.Controls.Add(this.label3, 0, 5);
            this.tableLayoutPanelData.Controls.Add(this.label4, 0, 6);
            this.tableLayoutPanelData.Controls.Add(this.tbServer, 2, 1);
            this.tableLayoutPanelData.Controls.Add(this.tbUsername, 2, 5);
            this.tableLayoutPanelData.Controls.Add(this.tbPassword, 2, 6);
            this.tableLayoutPanelData.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanelData.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanelData.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanelData.Controls.Add(this.tbPort, 2, 2);
            this.tableLayoutPanelData.Controls.Add(this.tbDatabase, 2, 3);
            this.tableLayoutPanelData.Controls.Add(this.label10, 2, 7);
            this.tableLayoutPanelData.Controls.Add(this.label11, 0, 8);
            this.tableLayoutPanelData.Dock = DockStyle.Fill;
            this.tableLayoutPanelData.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableLayoutPanelData.Location = new Point(20, 20);
            this.tableLayoutPanelData.Margin = new Padding(0, 3, 3, 3);
            this.tableLayoutPanelData.Name = "tableLayoutPanelData";
            this.tableLayoutPanelData.RowCount = 9;
            for (var row = 0; row < 8; row++)
            {
                this.tableLayoutPanelData.RowStyles.Add(new RowStyle());
            }
            this.tableLayoutPanelData.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelData.Size = new Size(725, 368);
            this.tableLayoutPanelData.TabIndex = 3;

            // label1
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = textFont;
            this.label1.Location = new Point(2, 28);
            this.label1.Margin = new Padding(2, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(0, 5, 0, 0);
            this.label1.Size = new Size(229, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "Adresse des Datenbank-Servers";

            // label2
            this.label2.AutoSize = true;
            this.tableLayoutPanelData.SetColumnSpan(this.label2, 3);
            this.label2.Dock = DockStyle.Top;
            this.label2.Font = textFont;
            this.label2.Location = new Point(2, 0);
            this.label2.Margin = new Padding(2, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(0, 0, 0, 10);
            this.label2.Size = new Size(720, 28);
            this.label2.TabIndex = 1;
            this.label2.Text = "Bitte geben Sie die Adresse des PostgreSQL-Datenbankservers und den Namen der Datenbank ein:";

            // label3
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = textFont;
            this.label3.Location = new Point(2, 177);
            this.label3.Margin = new Padding(2, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(0, 6, 0, 0);
            this.label3.Size = new Size(229, 32);
            this.label3.TabIndex = 2;
            this.label3.Text = "Benutzername";

            // label4
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = textFont;
            this.label4.Location = new Point(2, 209);
            this.label4.Margin = new Padding(2, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(0, 6, 0, 0);
            this.label4.Size = new Size(229, 32);
            this.label4.TabIndex = 3;
            this.label4.Text = "Passwort";

            // tbServer
            this.tbServer.Dock = DockStyle.Top;
            this.tbServer.Font = textFont;
            this.tbServer.Location = new Point(257, 31);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new Size(465, 26);
            this.tbServer.TabIndex = 1;
            this.tbServer.TextChanged += new EventHandler(this.tb_TextChanged);

            // tbUsername
            this.tbUsername.Dock = DockStyle.Top;
            this.tbUsername.Font = textFont;
            this.tbUsername.Location = new Point(257, 180);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new Size(465, 26);
            this.tbUsername.TabIndex = 4;
            this.tbUsername.TextChanged += new EventHandler(this.tb_TextChanged);

            // tbPassword
            this.tbPassword.Dock = DockStyle.Top;
            this.tbPassword.Font = textFont;
            this.tbPassword.Location = new Point(257, 212);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new Size(465, 26);
            this.tbPassword.TabIndex = 5;
            this.tbPassword.TextChanged += new EventHandler(this.tb_TextChanged);

            // label5
            this.label5.AutoSize = true;
            this.tableLayoutPanelData.SetColumnSpan(this.label5, 3);
            this.label5.Dock = DockStyle.Top;
            this.label5.Font = textFont;
            this.label5.Location = new Point(2, 124);
            this.label5.Margin = new Padding(2, 0, 3, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new Padding(0, 25, 0, 10);
            this.label5.Size = new Size(720, 53);
            this.label5.TabIndex = 7;
            this.label5.Text = "Bitte verwenden Sie hier die PostgreSQL-Zugangsdaten für den lesenden Zugriff auf die Datenbank.";

            // label8
            this.label8.AutoSize = true;
            this.label8.Dock = DockStyle.Fill;
            this.label8.Font = textFont;
            this.label8.Location = new Point(2, 60);
            this.label8.Margin = new Padding(2, 0, 3, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new Padding(0, 6, 0, 0);
            this.label8.Size = new Size(229, 32);
            this.label8.TabIndex = 8;
            this.label8.Text = "Port";

            // label9
            this.label9.AutoSize = true;
            this.label9.Dock = DockStyle.Fill;
            this.label9.Font = textFont;
            this.label9.Location = new Point(2, 92);
            this.label9.Margin = new Padding(2, 0, 3, 0);
            this.label9.Name = "label9";
            this.label9.Padding = new Padding(0, 6, 0, 0);
            this.label9.Size = new Size(229, 32);
            this.label9.TabIndex = 9;
            this.label9.Text = "Name der Datenbank";

            // tbPort
            this.tbPort.Dock = DockStyle.Top;
            this.tbPort.Font = textFont;
            this.tbPort.Location = new Point(257, 63);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new Size(465, 26);
            this.tbPort.TabIndex = 2;
            this.tbPort.Text = "5432";
            this.tbPort.TextChanged += new EventHandler(this.tb_TextChanged);

            // tbDatabase
            this.tbDatabase.Dock = DockStyle.Top;
            this.tbDatabase.Font = textFont;
            this.tbDatabase.Location = new Point(257, 95);
            this.tbDatabase.Name = "tbDatabase";
            this.tbDatabase.Size = new Size(465, 26);
            this.tbDatabase.TabIndex = 3;
            this.tbDatabase.Text = "ipw_database";
            this.tbDatabase.TextChanged += new EventHandler(this.tb_TextChanged);

            // label10
            this.label10.AutoSize = true;
            this.label10.Font = textFont;
            this.label10.Location = new Point(257, 241);
            this.label10.Name = "label10";
            this.label10.Padding = new Padding(0, 10, 0, 0);
            this.label10.Size = new Size(417, 46);
            this.label10.TabIndex = 10;
            this.label10.Text = "Bitte beachten Sie: Hier sind nicht die Benutzer-Zugangsdaten der „Intranet Präventionswerkzeuge“ zu verwenden";

            // label11
            this.label11.AutoSize = true;
            this.tableLayoutPanelData.SetColumnSpan(this.label11, 3);
            this.label11.Dock = DockStyle.Bottom;
            this.label11.Font = textFont;
            this.label11.Location = new Point(2, 332);
            this.label11.Margin = new Padding(2, 0, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(720, 36);
            this.label11.TabIndex = 11;
            this.label11.Text = "Prüfen Sie zuerst die eingegebenen Verbindungsdaten. Sie können nur mit Daten, die den Verbindungstest erfolgreich bestanden haben, eine ODBC-Datenquelle erstellen.";

            // frmMain
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(765, 633);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new Size(769, 656);
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Einrichtungsassistent";
            this.Load += new EventHandler(this.frmMain_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanelData.ResumeLayout(false);
            this.tableLayoutPanelData.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
