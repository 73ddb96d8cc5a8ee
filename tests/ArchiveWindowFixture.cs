using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    /// <summary>
    /// Builds the main window the way SplashScreen does, on its own UI thread, over a temp copy of
    /// the program's data files and of db/stdbase.dat. Every test runs its UI work through Run, so
    /// the window, its dialogs and the dialog closer all live on that one thread.
    /// </summary>
    public class ArchiveWindowFixture : IDisposable
    {
        public string sAppDir;
        public string sDatabasePath;
        public frmMainForm2 frmMain;

        /// <summary>Texts of the modal dialogs the closer answered, oldest first.</summary>
        public List<string> lstDialogTexts = new List<string>();

        private readonly Queue<Action<Form>> queAnswers = new Queue<Action<Form>>();
        private Thread threadUi;
        private Form formInvoker;
        private SplashScreen splash;
        private readonly ManualResetEvent mreReady = new ManualResetEvent(false);
        private Exception exStartup;
        private Exception exHandler;

        public ArchiveWindowFixture()
        {
            string sTestDir = Path.GetDirectoryName(typeof(ArchiveWindowFixture).Assembly.Location);
            sAppDir = Path.Combine(Path.GetTempPath(), "pa-archive-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sAppDir);
            foreach (string sFile in new[] { "config", "archiveit.ini" })
                File.Copy(Path.Combine(sTestDir, sFile), Path.Combine(sAppDir, sFile));
            foreach (string sFile in Directory.GetFiles(Path.Combine(sTestDir, "db")))
                File.Copy(sFile, Path.Combine(sAppDir, Path.GetFileName(sFile)));
            sDatabasePath = Path.Combine(sAppDir, "stdbase.dat");

            threadUi = new Thread(UiThread);
            threadUi.SetApartmentState(ApartmentState.STA);
            threadUi.IsBackground = true;
            threadUi.Start();
            mreReady.WaitOne(TimeSpan.FromSeconds(120));
            if (exStartup != null)
                throw new InvalidOperationException("main window did not start", exStartup);
            Assert.NotNull(frmMain);
        }

        private void UiThread()
        {
            try
            {
                formInvoker = new Form();
                IntPtr hHandle = formInvoker.Handle;
                System.Windows.Forms.Timer timerCloser = new System.Windows.Forms.Timer();
                timerCloser.Interval = 100;
                timerCloser.Tick += TimerCloser_Tick;
                timerCloser.Start();

                SetStatics();
                splash = new SplashScreen(sDatabasePath);
                frmMain = new frmMainForm2(splash, sDatabasePath);
                frmMain.Show();
                Application.DoEvents();
            }
            catch (Exception x)
            {
                exStartup = x;
            }
            mreReady.Set();
            Application.Run();
        }

        /// <summary>Sets the statics Program.Main sets before the splash opens the window.</summary>
        public void SetStatics()
        {
            Program.AppDir = sAppDir;
            DB.sPassword = "masterkey";
            DB.sDatabaseLocalization = "Local";
            DBName.sDBPath = sDatabasePath;
        }

        /// <summary>
        /// Runs the action on a main window of its own over sPath ("" for none), made as
        /// SplashScreen makes it. The window statics and the shared connections are swapped out
        /// meanwhile and put back afterwards (reopened where the window closed them).
        /// </summary>
        public void WithOwnWindow(string sPath, Action<frmMainForm2> action)
        {
            Run(() =>
            {
                FieldInfo[] arrStatics = typeof(frmMainForm2).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(field => !field.IsLiteral && !field.IsInitOnly).ToArray();
                object[] arrValues = arrStatics.Select(field => field.GetValue(null)).ToArray();
                FieldInfo[] arrConnectionFields = typeof(DB).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(field => field.FieldType == typeof(FbConnection)).ToArray();
                FbConnection[] arrConnections = arrConnectionFields.Select(field => (FbConnection)field.GetValue(null)).ToArray();
                frmMainForm2.lstGrids = new List<GridViewTab>();
                DB.fbConnectionDbDocument = null;
                DB.fbConnectionDbDocumentTMP = null;
                DB.fbConnectionDbDocumentThread = null;
                DBName.sDBPath = sPath;
                frmMainForm2 form = null;
                try
                {
                    form = new frmMainForm2(new SplashScreen(sPath), sPath);
                    action(form);
                }
                finally
                {
                    if (form != null)
                    {
                        form.bShowBackup = false;
                        form.CloseDatabase();
                        form.Dispose();
                    }
                    for (int i = 0; i < arrStatics.Length; i++)
                        arrStatics[i].SetValue(null, arrValues[i]);
                    for (int i = 0; i < arrConnectionFields.Length; i++)
                    {
                        FbConnection fbConnectionNow = (FbConnection)arrConnectionFields[i].GetValue(null);
                        if (fbConnectionNow != null && !arrConnections.Contains(fbConnectionNow))
                            fbConnectionNow.Close();
                        if (arrConnections[i] != null && arrConnections[i].State == ConnectionState.Closed)
                            arrConnections[i].Open();
                        arrConnectionFields[i].SetValue(null, arrConnections[i]);
                    }
                    SetStatics();
                }
            });
        }

        /// <summary>A temp copy of db/stdbase.dat named sName.</summary>
        public string CopyArchive(string sName)
        {
            string sPath = Path.Combine(sAppDir, Guid.NewGuid().ToString("N") + "-" + sName);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ArchiveWindowFixture).Assembly.Location), "db", "stdbase.dat"), sPath);
            return sPath;
        }

        /// <summary>
        /// Answers every modal dialog (AIMsg and the like) with the next queued answer, Cancel when
        /// none is queued, and keeps its text.
        /// </summary>
        private void TimerCloser_Tick(object sender, EventArgs e)
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                if (form.Modal && form.Visible)
                {
                    lstDialogTexts.Add(form.GetType().Name + ": " + CollectText(form));
                    try
                    {
                        if (queAnswers.Count > 0)
                            queAnswers.Dequeue()(form);
                        else
                            form.DialogResult = DialogResult.Cancel;
                    }
                    catch (Exception x)
                    {
                        // A failing handler closes its dialog; Run rethrows the failure.
                        exHandler = x;
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        private static string CollectText(Control control)
        {
            string sText = control.Text;
            foreach (Control child in control.Controls)
                sText += " " + CollectText(child);
            return sText.Trim();
        }

        /// <summary>Queues answers for the next modal dialogs.</summary>
        public void Answer(params DialogResult[] answers)
        {
            foreach (DialogResult answer in answers)
                queAnswers.Enqueue(form => form.DialogResult = answer);
        }

        /// <summary>Queues work on the next modal dialog (fill it in, press its button).</summary>
        public void Handle(Action<Form> handler)
        {
            queAnswers.Enqueue(handler);
        }

        /// <summary>True when a dialog answered so far showed the text.</summary>
        public bool DialogShown(string sText)
        {
            foreach (string sDialog in lstDialogTexts)
                if (sDialog.Contains(sText))
                    return true;
            return false;
        }

        /// <summary>Runs the action on the window's UI thread and rethrows what it throws.</summary>
        public void Run(Action action)
        {
            Exception exThrown = null;
            formInvoker.Invoke((MethodInvoker)delegate
            {
                try
                {
                    SetStatics();
                    exHandler = null;
                    action();
                    if (exHandler != null)
                        exThrown = exHandler;
                }
                catch (Exception x)
                {
                    exThrown = x;
                }
            });
            if (exThrown != null)
                throw new InvalidOperationException("UI action failed", exThrown);
        }

        /// <summary>Forgets the dialogs answered so far and the answers not used.</summary>
        public void ResetDialogs()
        {
            formInvoker.Invoke((MethodInvoker)delegate
            {
                lstDialogTexts.Clear();
                queAnswers.Clear();
            });
        }

        public T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Rows of a query on the temp archive.</summary>
        public System.Data.DataTable Query(string sColumns, string sTable, string sWhere)
        {
            System.Data.DataTable dtResult = null;
            Run(() =>
            {
                DataBase db = new DataBase(DBName.sDBPath, DataBase.DataBaseType.Document);
                if (sWhere == null)
                    db.SelectRows(sColumns, sTable);
                else
                    db.SelectRows(sColumns, sTable, sWhere);
                dtResult = db.dtTable.Copy();
                db.Dispose();
            });
            return dtResult;
        }

        /// <summary>A file with the text, in a folder of its own under the temp archive's folder.</summary>
        public string TempFile(string sName, string sText)
        {
            string sDir = Path.Combine(sAppDir, "in-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            string sPath = Path.Combine(sDir, sName);
            File.WriteAllText(sPath, sText);
            return sPath;
        }

        /// <summary>
        /// Adds a document of the type at iTypeIndex in the first binder through the main window's
        /// Add document button; sDescription, sAttachment and sContact may be null.
        /// </summary>
        public void AddDocument(int iTypeIndex, string sNumber, string sDescription, string sAttachment, string sContact)
        {
            Handle(form =>
            {
                AddDocument addDocument = (AddDocument)form;
                addDocument.cbDocumentType.SelectedIndex = iTypeIndex;
                addDocument.tbID.Text = sNumber;
                if (sDescription != null)
                    addDocument.tbDescription.Text = sDescription;
                addDocument.cbShelf.SelectedIndex = 0;
                addDocument.cbBinder.SelectedIndex = 0;
                if (sContact != null)
                    addDocument.cbContrahent.SelectedIndex = addDocument.lstContrahent.IndexOf(sContact);
                if (sAttachment != null)
                {
                    DataObject data = new DataObject(DataFormats.FileDrop, new[] { sAttachment });
                    Call(addDocument, "lvAttachments_DragDrop", addDocument,
                        new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                }
                Call(addDocument, "bwsSaveDocument_Click", addDocument, EventArgs.Empty);
            });
            Run(() => Click("btAddDocument_Click"));
        }

        /// <summary>The key (ID_FIXED) of the one invoice numbered sNumber.</summary>
        public string DocumentKey(string sNumber)
        {
            System.Data.DataTable dt = Query("ID_FIXED", "TFACTURE", "ID='" + sNumber + "'");
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0][0].ToString();
        }

        /// <summary>Opens the binder's grid tab as a binder double-click does, and selects the document's row.</summary>
        public GridViewTab OpenBinderGrid(string sBinder, string sDocumentKey)
        {
            return Run(() =>
            {
                frmMain.LoadTabPage(sBinder, sBinder, sBinder, true, "BINDER");
                frmMain.LoadGrid(sBinder, "BINDERS", "");
                GridViewTab grid = frmMainForm2.lstGrids.First(g => g.Name == sBinder);
                DataGridView dgvGrid = Field<DataGridView>(grid, "dgvGrid");
                DataGridViewRow rowDocument = dgvGrid.Rows.Cast<DataGridViewRow>().Single(row => row.Cells[1].Value.ToString() == sDocumentKey);
                dgvGrid.CurrentCell = rowDocument.Cells[dgvGrid.Columns.Cast<DataGridViewColumn>().First(column => column.Visible).Index];
                rowDocument.Selected = true;
                Assert.Equal(sDocumentKey, Field<string>(grid, "sDocId"));
                return grid;
            });
        }

        /// <summary>A private field of one of the program's objects.</summary>
        public static T Field<T>(object target, string sName)
        {
            Type type = target is Type ? (Type)target : target.GetType();
            BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(sName, flags);
                if (field != null)
                    return (T)field.GetValue(target is Type ? null : target);
            }
            throw new MissingFieldException(sName);
        }

        /// <summary>Calls a (private) method of one of the program's objects, as its own handlers do.</summary>
        public static object Call(object target, string sName, params object[] args)
        {
            Type type = target is Type ? (Type)target : target.GetType();
            BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            foreach (MethodInfo method in type.GetMethods(flags))
            {
                if (method.Name == sName && method.GetParameters().Length == args.Length)
                {
                    try
                    {
                        return method.Invoke(target is Type ? null : target, args);
                    }
                    catch (TargetInvocationException x)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(x.InnerException).Throw();
                    }
                }
            }
            throw new MissingMethodException(type.Name, sName);
        }

        /// <summary>Calls a click handler of the main window with an empty event.</summary>
        public void Click(string sHandler)
        {
            Call(frmMain, sHandler, frmMain, EventArgs.Empty);
        }

        public void Dispose()
        {
            try
            {
                formInvoker.Invoke((MethodInvoker)delegate
                {
                    frmMain.Hide();
                    Application.ExitThread();
                });
                threadUi.Join(TimeSpan.FromSeconds(10));
                Directory.Delete(sAppDir, true);
            }
            catch (Exception)
            {
            }
        }
    }

    internal static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ArchiveWindowFixture>
    {
    }
}
