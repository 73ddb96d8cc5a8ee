/*
 * Backs up and restores Firebird databases in two ways: by running gbak.exe from the application
 * folder as a child process, or through the FirebirdClient backup and restore services. Every
 * method logs in as SYSDBA with DB.sPassword and turns any failure, including a missing gbak.exe,
 * into a false return instead of an exception. The gbak paths judge success by the process exit
 * code alone, while the service paths count a completed Execute as success. Restore and
 * RestoreRemote build the same remote restore request.
 */
using System;

using System.Windows.Forms;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;





namespace renlevik
{
     //backup database
    public class FbBackupRestore
    {
        
        /// <summary>
        /// Blocks the calling thread until gbak finishes, so a UI caller is frozen for the whole
        /// backup.
        /// </summary>
        public  bool BackupRemote(string database, string file)
         {
              
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            String cmd;

            if (System.IO.File.Exists(Application.StartupPath + "\\gbak.exe"))
            {


                // Asks gbak for a verbose (-v), transportable (-t) backup (-b) of database into
                // file. The password and both paths are quoted so that spaces survive. Quotes
                // inside the password are escaped, so a password ab"c is passed as "ab\"c".
                cmd = String.Format("-v -t -b -user {0} -password \"{1}\" \"{2}\" \"{3}\"", "SYSDBA", EscapeArgument(DB.sPassword), database, file);
                p.StartInfo.FileName = Application.StartupPath + "\\gbak.exe";
                // CreateNoWindow only takes effect with UseShellExecute false. Output is not
                // redirected, so WaitForExit has no pipe to drain.
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = cmd;
                p.StartInfo.RedirectStandardError = false;
                p.StartInfo.RedirectStandardOutput = false;


                try
                {

                    p.Start();
                    p.WaitForExit();
                    // Only exit code 0 yields true; 1 and every other code return false.
                    if (p.ExitCode == 1)
                        return false;
                    else if (p.ExitCode == 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception e)
                {
                    // Start throws if the executable cannot be launched. The error goes to the
                    // console only, and the caller just sees false.
                    Console.WriteLine(e.ToString());
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Backslash-escapes double quotes so the password stays one quoted gbak argument. Null
        /// becomes an empty string, giving an empty quoted password.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            if (value == null)
                return string.Empty;
            return value.Replace("\"", "\\\"");
        }

         private void backupSvc_ServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            AIMsg.Show(e.Message);
        }

        //restore database
        public  bool RestoreRemote(string database, string file)
        {

            FbRestore restoreSvc = new FbRestore();
            FbConnectionStringBuilder cs;

            try
            {
                // ServerType 0 connects to a Firebird server on DB.sPort rather than the embedded
                // engine, with the database string passed to the server as given.
                cs = new FbConnectionStringBuilder("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port=" + DB.sPort + "; Database = " + database);
                restoreSvc.ConnectionString = cs.ConnectionString;
                restoreSvc.BackupFiles.Add(new FbBackupFile(file, 2048));

                restoreSvc.Verbose = true;

                // The restored database gets a 4096-byte page size whatever page size the backup
                // had.
                restoreSvc.PageSize = 4096;
                // Replace overwrites an existing database at the target path and Create
                // creates it if absent, so the current data is lost once the restore starts.
                restoreSvc.Options = FbRestoreFlags.Replace |
                                        FbRestoreFlags.Create;
            }
            catch
            {
                // Errors while building the connection string or service settings return false
                // before anything reaches the server.
                return false;
            }

            try
            {
                // Execute blocks until the server finishes the restore, and any exception it
                // raises becomes false.
                restoreSvc.Execute();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public  bool Backup(string database, string file)
        {
            try
            {
                
                FbBackup backupSvc = new FbBackup();
                // ServerType 1 uses the embedded engine, so the database opens directly from the
                // local path DB.LocalPath returns, and no port is given.
                FbConnectionStringBuilder cs = new FbConnectionStringBuilder("ServerType = 1; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Database = " + DB.LocalPath(database));

                backupSvc.ConnectionString = cs.ConnectionString;
                backupSvc.BackupFiles.Add(new FbBackupFile(file, 2048));

                backupSvc.Verbose = true;
                // IgnoreLimbo lets the backup proceed past transactions left in limbo instead of
                // failing on them.
                backupSvc.Options = FbBackupFlags.IgnoreLimbo;

                backupSvc.Execute();

                return true;
            }
            catch
            {
                return false;
            }
        }


        //restore database
        public  bool RestoreGBak(string database, string file)
        {
            


            System.Diagnostics.Process p = new System.Diagnostics.Process();
            String cmd;

            if (System.IO.File.Exists(Application.StartupPath + "\\gbak.exe"))
            {


                // The -r o switches restore with overwrite, replacing any existing database.
                // Unlike BackupRemote, the backup file comes before the database path, as gbak's
                // restore form expects.
                cmd = String.Format("-r o -v -user {0} -password \"{1}\" \"{2}\" \"{3}\"", "SYSDBA", EscapeArgument(DB.sPassword), file, database);
                p.StartInfo.FileName = Application.StartupPath + "\\gbak.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = cmd;
                p.StartInfo.RedirectStandardError = false;
                p.StartInfo.RedirectStandardOutput = false;


                try
                {
                    p.Start();
                    p.WaitForExit();

                    // The rule is the same as in BackupRemote: exit code 0 is the only success.
                    if (p.ExitCode == 1)
                        return false;
                    else if (p.ExitCode == 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Builds the same remote service restore as RestoreRemote: a server on DB.sPort, 4096-byte
        /// pages, and any existing database replaced.
        /// </summary>
        public  bool Restore(string database, string file)
        {


            FbRestore restoreSvc = new FbRestore();
            FbConnectionStringBuilder cs;

            try
            {
                cs = new FbConnectionStringBuilder("ServerType = 0; User = SYSDBA; Password = " + DB.sPassword + "; Dialect=3; Port="+DB.sPort +"; Database = " + database);
                restoreSvc.ConnectionString = cs.ConnectionString;
                restoreSvc.BackupFiles.Add(new FbBackupFile(file, 2048));

                restoreSvc.Verbose = true;
                restoreSvc.PageSize = 4096;
                restoreSvc.Options = FbRestoreFlags.Replace |
                                        FbRestoreFlags.Create;
            }
            catch
            {
                return false;
            }

            try
            {
                restoreSvc.Execute();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
