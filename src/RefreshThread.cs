using System;
using System.Threading;
using System.Windows.Forms;

namespace renlevik
{
	/// <summary>
	/// Klasa używana do odswiezania tego co powinno być na bierząco zmieniane
	/// </summary>
	public class RefreshThread
	{
        /// <summary>
        /// Field.
        /// </summary>
        private DataBase dbTime;
		/// <summary>
		/// Field.
		/// </summary>
		public static DateTime dtRecentRefresh;
		/// <summary>
		/// Field.
		/// </summary>
		private Thread t;
		/// <summary>
		/// Field.
		/// </summary>
		private frmMainForm2 frmMainForm;
		/// <summary>
		/// Field.
		/// </summary>
		private double min=1;
		
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public RefreshThread(frmMainForm2 frmMainForm)
		{
			this.frmMainForm = frmMainForm;
			dbTime = new DataBase(DBName.sDBPath, DataBase.DataBaseType.DocumentThread);
			dtRecentRefresh = dbTime.GetTime();
			// IsBackground is left false, so this thread keeps the process alive until AbortThread
			// is called.
			t = new Thread(new ThreadStart(ThreadStart));
			t.Start();
		}
		
		/// <summary>
		/// Pętla wątku odświeżania.
		/// </summary>
		public void ThreadStart()
		{
			while(true)
			{
				// The refresh timestamp advances by one minute rather than jumping to the current
				// time. After a long gap, each 15-second poll refreshes again until it catches up.
				if(dtRecentRefresh.AddMinutes(1).CompareTo(dbTime.GetTime()) < 0)
				{
					frmMainForm.RefreshThread();
					dtRecentRefresh = dtRecentRefresh.AddMinutes(1);
				}
				Thread.Sleep(15000);
			}
		}
		
		/// <summary>
		/// Przerwa wątek.
		/// </summary>
		public void AbortThread()
		{
			t.Abort();
		}
	}
}
