/*
 * Lets the user pick a remote server and one of its databases, then drops that database and
 * deletes its row from the server's catalog database DATABASESDB. Server names come from the local
 * RECENT.DAT file. Choosing a server fills the database list from catalog rows whose PATH starts
 * with that server name. Two flags record whether each combo box has text, and Drop is enabled
 * only while both are set. Dropping asks for confirmation, tests the connection, then closes the
 * dialog with OK whether or not the drop succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace renlevik
{
    public partial class DatabasesMngr : Form
    {
        /// <summary>
        /// Set by the two TextChanged handlers; each handler checks the other flag before enabling
        /// Drop.
        /// </summary>
        bool bServer, bDbName;
        Dictionary<string, string> dctUsers = new Dictionary<string, string>();
        public DatabasesMngr()
        {
            InitializeComponent();
            // In right-to-left mode every control moves to a mirrored position and the two buttons
            // swap places.
            if (Program.rightLeft == RightToLeft.Yes)
            {
                RightToLeftLayout = true;
                lblServerName.Location = new Point(19, 11);
                lblDatabaseName.Location = new Point(19, 84);
                cbxDatabaseName.Location = new Point(28, 113);
                cbxServerName.Location = new Point(28, 40);
                bwsCancel.Location = new Point(0, 1);
                bwsDrop.Location = new Point(147, 1);
            }

            LoadLang();
        }

        private void DatabasesMngr_Load(object sender, EventArgs e)
        {
            LoadCbx();
            // Drop starts disabled so it only becomes usable through the TextChanged handlers.
            bwsDrop.Enabled = false;
        }

        private void LoadLang()
        {
            Text = DataLang.SelectLang("DatabasesMngr", "DatabasesMngr");
            bwsDrop.Text = "  " + DataLang.SelectLang("DatabasesMngr", "bwsDrop");
            bwsCancel.Text = "  " + DataLang.SelectLang("ImportLocalDatabase", "bwsCancel");
            lblServerName.Text = DataLang.SelectLang("ImportLocalDatabase", "lblServerName");
            lblDatabaseName.Text = DataLang.SelectLang("ImportLocalDatabase", "lblDatabaseName");
        }

        void LoadCbx()
        {
            DataBase recent = new DataBase(Program.AppDir + "\\RECENT.DAT", DataBase.DataBaseType.Recent);
            // DISTINCT lists each remote server once, even if several recent databases share it.
            recent.SelectRows("DISTINCT SERVER_NAME", "RECENT_DATABASES", "SERVER_TYPE='Remote'");
            foreach (DataRow dtRow in recent.dtTable.Rows)
            {
                cbxServerName.Items.Add(dtRow[0].ToString());
            }
            recent.Dispose();
            recent = null;
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cbxServerName_TextChanged(object sender, EventArgs e)
        {
            // For example, typing "srv1" sets bServer, but Drop stays disabled until the database
            // box also has text.
            if (cbxServerName.Text.Length > 0)
            {
                bServer = true;
                if (bDbName) bwsDrop.Enabled = true;
                else bwsDrop.Enabled = false;
            }
            else
            {
                bServer = false;
                bwsDrop.Enabled = false;
            }
        }

        private void cbxServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opens the catalog database DATABASESDB in DB.sDirectory on the chosen server. If
            // that connection fails, the old database list is kept.
            DataBase dbDatabases = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + "DATABASESDB", DataBase.DataBaseType.OtherRemote);
            if (dbDatabases.fbConnection.State != ConnectionState.Open)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("DatabasesMngr", "CannotConnect"), AIMsg.AIMsgButtons.Ok);
                return;
            }

            cbxDatabaseName.Items.Clear();
            // Doubling single quotes keeps the server name a valid SQL literal. For server "srv1"
            // the filter is PATH LIKE 'srv1%'.
            dbDatabases.SelectRows("DBNAME", "DATABASESTABLE", "PATH LIKE '" + cbxServerName.Text.Replace("'", "''") + "%'");
            foreach (DataRow dtRow in dbDatabases.dtTable.Rows)
            {
                cbxDatabaseName.Items.Add(dtRow[0].ToString());
            }
            dbDatabases.fbConnection.Close();
            dbDatabases.Dispose();
            dbDatabases = null;
        }

        private void bwsDrop_Click(object sender, EventArgs e)
        {
            if (AIMsg.Show(AIMsg.AIMsgIcons.Question, DataLang.SelectLang("DatabasesMngr", "Question"), AIMsg.AIMsgButtons.YesNo) == DialogResult.Yes)
            {
                // If the connection test fails, the dialog stays open and nothing is dropped.
                if (DB.TryConnectToDatabase(cbxServerName.Text + ":" + DB.sDirectory + cbxDatabaseName.Text, DataBase.DataBaseType.Document, true) == false)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("MainForm", "CantConnectRemote"), AIMsg.AIMsgButtons.Ok);
                    return;
                }

                try
                {
                    // An exception from the drop or from the catalog update below skips the
                    // remaining steps and ends in the catch block.
                    FbConnection.DropDatabase("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + cbxServerName.Text + ":" + DB.sDirectory + cbxDatabaseName.Text);

                    DataBase dbDatabases = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + "DATABASESDB", DataBase.DataBaseType.OtherRemote);
                    // Removes the catalog row whose PATH exactly equals the server:directory+name
                    // string that was just dropped.
                    dbDatabases.DeleteRows("DATABASESTABLE", "PATH='" + (cbxServerName.Text + ":" + DB.sDirectory + cbxDatabaseName.Text).Replace("'", "''") + "'");
                    dbDatabases.fbConnection.Close();
                    dbDatabases.Dispose();
                    dbDatabases = null;

                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("DatabasesMngr", "DropSuccessful"), AIMsg.AIMsgButtons.Ok);
                }
                catch
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("DatabasesMngr","DropUnsuccessful"), AIMsg.AIMsgButtons.Ok);
                }

                // Runs after both success and failure, so the caller gets OK either way.
                DialogResult = DialogResult.OK;
            }
        }

        private void cbxDatabaseName_TextChanged(object sender, EventArgs e)
        {
            // Mirrors cbxServerName_TextChanged with the roles of the two flags swapped.
            if (cbxDatabaseName.Text.Length > 0)
            {
                bDbName = true;
                if (bServer) bwsDrop.Enabled = true;
                else bwsDrop.Enabled = false;
            }
            else
            {
                bDbName = false;
                bwsDrop.Enabled = false;
            }

        }

    }
}
