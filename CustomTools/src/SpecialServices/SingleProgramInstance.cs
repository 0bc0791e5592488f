/*
 * Uses a named system mutex to tell whether another copy of this program is running, and can bring
 * that copy's main window to the front. The constructor tries to take the mutex, IsSingleInstance
 * reports whether it did, and Dispose or the finalizer releases it.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SpecialServices
{
	public class SingleProgramInstance : IDisposable
	{
		private const int SW_RESTORE = 9;
		private bool _owned = false;
		private Mutex _processSync;

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow( IntPtr hWnd );

		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync( IntPtr hWnd, int nCmdShow );

		[DllImport("user32.dll")]
		private static extern bool IsIconic( IntPtr hWnd );

		public SingleProgramInstance()
		{
			// Every process built from the same assembly asks for the same name; only the first
			// gets ownership, so _owned comes back false in later copies.
			_processSync = new Mutex( true, Assembly.GetExecutingAssembly().GetName().Name, out _owned );
		}

		public SingleProgramInstance(string identifier)
		{
			_processSync = new Mutex( true, Assembly.GetExecutingAssembly().GetName().Name + identifier, out _owned );
		}

		~SingleProgramInstance()
		{
			Release();
		}

		public bool IsSingleInstance 
		{ 
			get { return _owned; }
		}

		public void RaiseOtherProcess() 
		{
			try
			{
				Process currentProcess = Process.GetCurrentProcess();
				string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;

				// Processes are matched by assembly name, so the other copy is found only when its
				// process name equals that; the first match that is not this process is raised.
				foreach ( Process process in Process.GetProcessesByName(assemblyName) )	// Assembly name
				{
					if ( currentProcess.Id != process.Id ) 
					{
						IntPtr hWnd = process.MainWindowHandle;
					
						if ( IsIconic(hWnd) ) 
						{
							ShowWindowAsync( hWnd, SW_RESTORE ); 
						}

						SetForegroundWindow( hWnd );
				
						return;
					}
				}
			}
			catch( Exception )
			{
			}
		}

		private void Release() 
		{
			try
			{
				if ( _owned ) 
				{
					_processSync.ReleaseMutex();
					_owned = false;
				}
			}
			catch( Exception )
			{
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			Release();
			_processSync.Close();
			GC.SuppressFinalize(this);
		}

		#endregion
	}

} // end of namespace
