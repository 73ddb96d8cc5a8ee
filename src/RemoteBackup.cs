/*
 * Lets the user pick a remote server and one of its databases from the recent-databases store,
 * shows when that database was last backed up or created, and writes a backup file into a chosen
 * folder. On load the server list is read from RECENT.DAT; choosing a server refills the database
 * list, and each change of the database text makes a connection attempt that sets bCanConnect,
 * which the Backup click checks first. bServer and bRecent record whether each combo box has text,
 * and the Backup button is enabled only while both do. After a successful backup the time is
 * stored both in DATABASESTABLE of the server's DATABASESDB and in the PARAMS table of the
 * backed-up database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace renlevik
{
    public partial class RemoteBackup : Form
    {
        Dictionary<string, string> dctUsers = new Dictionary<string, string>();
        Font fontForm;
        /// <summary>
        /// Set by LoadBackupTime from the latest connection attempt; false until one succeeds, and
        /// bwsBackup_Click refuses to run while it is false.
        /// </summary>
        private bool bCanConnect;
        /// <summary>
        /// Caption for lblInfo, chosen by LoadBackupTime alongside the time it returns; callers
        /// read it right after that call.
        /// </summary>
        private string sTimeType;
        bool bServer;
        bool bRecent;

        public RemoteBackup()
        {
            InitializeComponent();

            if (Program.rightLeft == RightToLeft.Yes)
            {
                this.RightToLeftLayout = true;
                // Designer positions are left-to-right; under right-to-left these controls are
                // moved to the mirrored side, and the two buttons swap places.
                lblBackupDate.Location = new Point(136, 151);
                lblInfo.Location = new Point(51, 126);
                lblServerName.Location = new Point(181, 18);
                cbxServerName.Location = new Point(121, 39);
                lblDatabaseName.Location = new Point(208, 74);
                bwsBackup.Location = new Point(158, 0);
                bwsCancel.Location = new Point(0, 0);
            }

            // Applied after InitializeComponent so this font replaces the designer's fonts on the
            // form and both buttons.
            fontForm = Fonts.GetFont();
            bwsCancel.Font = fontForm;
            bwsBackup.Font = fontForm;
            TopMost = true;
            this.Font = fontForm;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal in the WHERE strings
        /// built below, e.g. O'Brien becomes O''Brien; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        private void RemoteBackup_Load(object sender, EventArgs e)
        {
            LoadLang();
            DataBase db = new DataBase(Program.AppDir + @"\RECENT.DAT", DataBase.DataBaseType.Recent);
            // Only entries of type Remote are listed, once per server name.
            db.SelectRows("DISTINCT SERVER_NAME", "RECENT_DATABASES", "SERVER_TYPE='Remote'");
            foreach (DataRow dtRow in db.dtTable.Rows)
            {
                cbxServerName.Items.Add(dtRow[0].ToString());
            }

            db.Dispose();
            db = null;

            // Stays disabled until the TextChanged handlers see text in both combo boxes.
            bwsBackup.Enabled = false;

            string[] tmp = DBName.sDBPath.Split(':');

            // The server must be selected first: its SelectedIndexChanged handler fills cbxRecent,
            // so the database item can be matched only afterwards.
            cbxServerName.SelectedItem = tmp[0];
            cbxRecent.SelectedItem = tmp[1];
        }

        public void LoadLang()
        {
            Text = DataLang.SelectLang("RemoteBackup", "RemoteBackup");
            lblDatabaseName.Text = DataLang.SelectLang("RemoteBackup", "lblDatabaseName");
            lblServerName.Text = DataLang.SelectLang("RemoteBackup", "lblServerName");
            // The two leading spaces keep the text apart from the image placed before it.
            bwsBackup.Text = "  " + DataLang.SelectLang("RemoteBackup", "bwsBackup");
            bwsCancel.Text = "  " + DataLang.SelectLang("OpenDatabaseForm", "bwsCancel");
            lblInfo.Text = "";
            lblBackupDate.Text = "";
        }

        private void bwsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void bwsBackup_Click(object sender, EventArgs e)
        {
            if (!bCanConnect)
            {
                AIMsg.Show(AIMsg.AIMsgIcons.Error, DataLang.SelectLang("RemoteBackup", "CantConnect"), AIMsg.AIMsgButtons.Ok);
                return;
            }
            if ((fbdBrowserDialog.ShowDialog()) == DialogResult.OK)
            {
                // This DATABASESDB connection supplies the time stamp used for both the file name
                // and the stored records, and stays open for the record updates below.
                DataBase dbDB = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + "DATABASESDB", DataBase.DataBaseType.OtherRemote);
                DateTime dtTime = dbDB.GetTime();
                // Fields are not zero-padded, so a one-digit month, hour, minute or second appears
                // as a single digit.
                string sBackupTime = dtTime.Year.ToString() + "-" + dtTime.Month.ToString() + "-" + dtTime.Day.ToString()
                    + " " + dtTime.Hour.ToString() + ":" + dtTime.Minute.ToString() + ":" + dtTime.Second.ToString();

                FbBackupRestore fbBackupRestore = new FbBackupRestore();
                string sPath = fbdBrowserDialog.SelectedPath;
                string sToday;
                if (Program.bPersianCalendar)
                    sToday = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(dtTime).ToString().Split(' ')[0];
                else
                    sToday = dtTime.ToShortDateString().Trim();
                // Slashes from the date format would act as path separators, so they become
                // hyphens.
                sToday = sToday.Replace('/', '-');

                // Without the trailing backslash the file name would be glued onto the last folder
                // name.
                if (sPath[sPath.Length - 1] != '\\')
                    sPath += '\\';
                // The last backslash-separated segment is the database file name, used as the
                // prefix of the backup name: folder + that name + date + ".aitb".
                string[] tmp = cbxRecent.Text.Split('\\');
                bool bToCont = false;
                // With port 3050 the server string carries no port; otherwise "/port" follows the
                // server name, e.g. server srv and port 3051 give "srv/3051:" + directory +
                // database.
                if (DB.sPort == "3050")
                {
                    bToCont = fbBackupRestore.BackupRemote(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text,
                        sPath + tmp[tmp.Length - 1] + sToday + ".aitb");
                }
                else
                {
                    bToCont = fbBackupRestore.BackupRemote(cbxServerName.Text + "/" + DB.sPort + ":" + DB.sDirectory + cbxRecent.Text,
                        sPath + tmp[tmp.Length - 1] + sToday + ".aitb");
                }
                if (!bToCont)
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Error,
                        DataLang.SelectLang("RemoteBackup", "BackupFailed"), AIMsg.AIMsgButtons.Ok);
                }
                else
                {
                    AIMsg.Show(AIMsg.AIMsgIcons.Information,
                        DataLang.SelectLang("RemoteBackup", "BackupSuccessful") + " " + sPath + tmp[tmp.Length - 1] + sToday,
                        AIMsg.AIMsgButtons.Ok);

                    // Updates the existing row for this database path if one is found, otherwise
                    // inserts one with TIME_TYPE BACKUP.
                    int iRecentDates = dbDB.SelectRows("*", "DATABASESTABLE", "PATH='" + EscapeSql(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text) + "'");
                    if (iRecentDates > 0)
                    {
                        dbDB.UpdateTable("DATABASESTABLE", "RECENT_BACKUP_TIME", sBackupTime, "PATH='" + EscapeSql(cbxServerName.Text + ":"
                            + DB.sDirectory + cbxRecent.Text) + "'");
                        dbDB.UpdateTable("DATABASESTABLE", "TIME_TYPE", "BACKUP", "PATH='" + EscapeSql(cbxServerName.Text + ":"
                            + DB.sDirectory + cbxRecent.Text) + "'");
                    }
                    else
                    {
                        dbDB.InsertRow("DATABASESTABLE", new string[] { "PATH", "DBNAME", "TIME_TYPE", "RECENT_BACKUP_TIME" }, new string[]
                            {cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text, cbxRecent.Text, "BACKUP", sBackupTime});
                    }
                    // The backed-up database also receives the time and the full backup file path
                    // in its PARAMS table.
                    DataBase tmpDB = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text,
                        DataBase.DataBaseType.Document);
                    tmpDB.UpdateTable("PARAMS", "RECENT_BACKUP_TIME", sBackupTime);
                    tmpDB.UpdateTable("PARAMS", "BACKUPDIR", sPath + tmp[tmp.Length - 1] + sToday + ".aitb");
                    tmpDB.Dispose();
                    tmpDB = null;
                }
                // Set after either outcome, so the dialog closes once a folder was chosen;
                // cancelling the folder dialog leaves it open.
                DialogResult = DialogResult.OK;
                dbDB.Dispose();
                dbDB = null;
            }
        }

        private void pimpedButton2_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "aitdb";
            ofd.Filter = DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " database | *.aitdb|" +
                DataLang.SelectLang("ArchiveIT", "ArchiveIT") + " backup|*.aitb|All files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                cbxRecent.Text = ofd.FileName;
            }
            ofd.Dispose();
            ofd = null;
        }

        private void cbxServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxRecent.Items.Clear();
            DataBase db = new DataBase(Program.AppDir + @"\RECENT.DAT", DataBase.DataBaseType.Recent);
            // The list is rebuilt from scratch for each selected server, with names taken from
            // RECENT.DAT.
            db.SelectRows("NAME", "RECENT_DATABASES", "SERVER_NAME='" + EscapeSql((string)(cbxServerName.SelectedItem)) + "'");
            foreach (DataRow dtRow in db.dtTable.Rows)
            {
                cbxRecent.Items.Add(dtRow[0].ToString());
            }
            db.Dispose();
            db = null;
        }

        /// <summary>
        /// Returns the text for lblBackupDate and, as side effects, sets bCanConnect and sTimeType;
        /// on a failed connection it returns the NoData text with the backup caption.
        /// </summary>
        private string LoadBackupTime()
        {
            if (!DB.TryConnectToDatabase(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text,
                DataBase.DataBaseType.Document))
            {
                bCanConnect = false;

                sTimeType = DataLang.SelectLang("RemoteBackup", "RecentBackupTime");
                return DataLang.SelectLang("RemoteBackup", "NoData");
            }
            else
                bCanConnect = true;
            string sTime = "";
            // Called with the server name before that server's DATABASESDB is opened below.
            CreateRemoteDataBase.CreateDatabasesDB(cbxServerName.Text);

            DataBase dbDBs = new DataBase(cbxServerName.Text + ":" + DB.sDirectory + "DATABASESDB", DataBase.DataBaseType.OtherRemote);
            int iCount = 0;

            iCount = dbDBs.SelectRows("TIME_TYPE, RECENT_BACKUP_TIME", "DATABASESTABLE",
                "PATH='" + EscapeSql(cbxServerName.Text + ":" + DB.sDirectory + cbxRecent.Text) + "'");
            // A count of 0 or -1 both mean no stored record for this path.
            if (iCount == 0 || iCount == -1)
            {
                sTime = DataLang.SelectLang("RemoteBackup", "NoData");
                sTimeType = DataLang.SelectLang("RemoteBackup", "RecentBackupTime");
            }
            else
            {
                sTime = dbDBs.dtTable.Rows[0].ItemArray[1].ToString();
                // TIME_TYPE CREATE means the stored time is a creation time; any other value,
                // including the BACKUP written by bwsBackup_Click, is shown as a backup time.
                if (dbDBs.dtTable.Rows[0].ItemArray[0].ToString() == "CREATE")
                {
                    sTimeType = DataLang.SelectLang("RemoteBackup", "RecentCreateTime");
                }
                else
                {
                    sTimeType = DataLang.SelectLang("RemoteBackup", "RecentBackupTime");
                }
            }
            dbDBs.Dispose();
            dbDBs = null;

            // Conversion runs only when a row was read, so the NoData text is never parsed as a
            // date.
            if (Program.bPersianCalendar && iCount > 0)
                return FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(sTime).ToString();
            else
                return sTime;
        }

        private void cbxRecent_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblBackupDate.Text = LoadBackupTime();
            lblInfo.Text = sTimeType;
        }

        private void cbxServerName_TextChanged(object sender, EventArgs e)
        {
            // Entering a server while the database box is empty sets bServer but leaves the button
            // disabled; cbxRecent_TextChanged enables it later.
            if (cbxServerName.Text.Length > 0)
            {
                if (bRecent)
                    bwsBackup.Enabled = true;
                bServer = true;
            }
            else
            {
                bServer = false;
                bwsBackup.Enabled = false;
            }
        }

        private void cbxRecent_TextChanged(object sender, EventArgs e)
        {
            if (cbxRecent.Text.Length > 0)
            {
                if (bServer)
                    bwsBackup.Enabled = true;
                bRecent = true;
            }
            else
            {
                bRecent = false;
                bwsBackup.Enabled = false;
            }

            // Runs on every text change, so each keystroke in the database box makes a new
            // connection attempt.
            lblBackupDate.Text = LoadBackupTime();
            lblInfo.Text = sTimeType;
        }

    }
}
