/*
 * Controls a background radio either as a Windows service queried through ServiceController or as
 * a standalone RadioService.exe process tracked through the remoting admin interface and a
 * per-user Run registry value. The abstract base defines start, stop, install, uninstall and a
 * four-state status. CreateController picks the subclass from the run mode. Refresh must precede a
 * status read for the service variant. WaitForState and StopAndUninstall poll that status every 50
 * ms, so callers block until the requested state appears.
 */
using System;
using System.Security.Principal;
using System.Diagnostics;
using System.ServiceProcess;
using CatwalkUtils;

namespace Catwalk
{
	public abstract class RadioController
	{
		#region Constants and enumerations
		/// <summary>
		/// Shared four-state view that both subclasses map their own status sources onto.
		/// </summary>
		public enum Status
		{
			Stopped, Starting, Started, Stopping
		}

		/// <summary>
		/// Poll interval for WaitForState; each check sleeps this long between refreshes.
		/// </summary>
		private const int sampleMillisec = 50;
		#endregion

		#region Start and stop methods
		public abstract void Start();
		public abstract void Stop();
		#endregion

		#region Install and uninstall methods
		public abstract bool Install();
		public abstract bool Uninstall();
		#endregion

		#region Status methods
		/// <summary>
		/// The service subclass returns the status cached at the last Refresh, so read it after
		/// calling Refresh.
		/// </summary>
		public abstract RadioController.Status status { get; }

		public abstract void Refresh();

		#endregion

		#region Transition methods
		/// <summary>
		/// Stop is skipped when the radio is already stopped or stopping, but the wait for Stopped
		/// always runs, so Uninstall is reached only once the radio is fully down; Uninstall's
		/// result is discarded.
		/// </summary>
		public void StopAndUninstall() {
			this.Refresh();
			if ( this.status != RadioController.Status.Stopped && this.status != RadioController.Status.Stopping ) {
				this.Stop();
			}
			this.WaitForState( RadioController.Status.Stopped );

			this.Uninstall();
		}

		/// <summary>
		/// Loops with no timeout, returning only when status equals state; for example, waiting for
		/// Stopped while Stopping checks every 50 ms until the transition ends.
		/// </summary>
		public virtual void WaitForState( RadioController.Status state ) {
			this.Refresh();
			while ( this.status != state ) {
				System.Threading.Thread.Sleep( sampleMillisec );
				this.Refresh();
			}
		}
		#endregion

		#region Construction methods
		/// <summary>
		/// Constructor
		/// </summary>
		protected RadioController() {
		}

		/// <summary>
		/// Creates a running state controller for the given run mode
		/// </summary>
		/// <param name="mode">Run mode of the service</param>
		public static RadioController CreateController( RadioModel.ServiceRunMode mode ) {
			// Only BootComputer uses the service; every other mode, including Off and Manual, gets
			// the process-based controller.
			switch ( mode ) {
				case RadioModel.ServiceRunMode.BootComputer:
					return new ServiceRadioController();
				case RadioModel.ServiceRunMode.ApplicationOnly:
				case RadioModel.ServiceRunMode.LoggedInUser:
				default:
					return new EXERadioController();
			}
		}
		#endregion
	}

	public class ServiceRadioController : RadioController
	{
		#region Fields
		/// <summary>
		/// Bound to the service named CatwalkRadio; its Status is cached until Refresh is called.
		/// </summary>
		private ServiceController radio;
		#endregion

		#region Constructor
		public ServiceRadioController()
			: base() {
			this.radio = new ServiceController( "CatwalkRadio" );
		}
		#endregion

		/// <summary>
		/// Start and Stop do not call the ServiceController directly; they pass a verb string to
		/// RadioUIApp.ElevatedOperation.
		/// </summary>
		public override void Start() {
			RadioUIApp.ElevatedOperation( "start" );
		}

		public override void Stop() {
			RadioUIApp.ElevatedOperation( "stop" );
		}

		public override Status status {
			  get {
					// Paused and the pause or continue pending states all count as Started; a
					// value outside the listed ones throws ArgumentException.
					switch ( this.radio.Status ) {
						 case ServiceControllerStatus.Running:
						 case ServiceControllerStatus.ContinuePending:
						 case ServiceControllerStatus.PausePending:
						 case ServiceControllerStatus.Paused:
							  return RadioController.Status.Started;
						 case ServiceControllerStatus.StartPending:
							  return RadioController.Status.Starting;
						 case ServiceControllerStatus.Stopped:
							  return RadioController.Status.Stopped;
						 case ServiceControllerStatus.StopPending:
							  return RadioController.Status.Stopping;
						 default:
							  throw new ArgumentException();
					}
			  }
		}

		public override void Refresh(){
			this.radio.Refresh();
		}

		/// <summary>
		/// Install passes the "startboot" verb and Uninstall passes "disable", each returning
		/// ElevatedOperation's result.
		/// </summary>
		public override bool Install() {
			return RadioUIApp.ElevatedOperation( "startboot" );
		}

		public override bool Uninstall() {
			return RadioUIApp.ElevatedOperation( "disable" );
		}
	}

	public class EXERadioController : RadioController
	{
		#region Constants
		/// <summary>
		/// Run key below the current user, opened by Uninstall; Install writes the same key through
		/// a full HKEY_CURRENT_USER path.
		/// </summary>
		const string regKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
		#endregion
		#region Start and stop methods
		public override void Start() {
			// Launches the process hidden, with the same "/f" argument that the Run entry written
			// by Install uses.
			ProcessStartInfo spawn = new ProcessStartInfo( "RadioService.exe", "/f" );
			spawn.WindowStyle = ProcessWindowStyle.Hidden;
			Process.Start( spawn );
		}

		public override void Stop() {
			// Asks the running process to shut down through the admin interface rather than
			// killing it.
			RadioUIApp.radioModel.admin.RequestShutdown();
		}
		#endregion

		public override Status status {
			get {
				Process[] radioProcesses;
				try {
					// Reads the state over remoting; any admin value not listed maps to Stopped.
					AdminInterface.Status s = RadioUIApp.radioModel.admin.status;
					switch ( s ) {
						case AdminInterface.Status.Started:
							return Status.Started;
						case AdminInterface.Status.Starting:
							return Status.Starting;
						case AdminInterface.Status.Stopping:
							return Status.Stopping;
						default:
						case AdminInterface.Status.Stopped:
							return Status.Stopped;
					}
				}
				catch( System.Runtime.Remoting.RemotingException ) {
					//wasn't there. Check for other problems
					radioProcesses = Process.GetProcessesByName( "RadioService" );
					// A RemotingException means the admin endpoint did not answer, so a
					// RadioService process that still exists is taken to be starting, and no
					// process means Stopped.
					if ( radioProcesses.Length > 0 ) {
						return Status.Starting;
					}
					return Status.Stopped;
				}
			}
		}

		/// <summary>
		/// Nothing to do, because status is queried live on every read.
		/// </summary>
		public override void Refresh() {
		}

		#region Install and uninstall methods
		public override bool Install() {
			try {
				// The path is quoted so that spaces in it survive, and "/f" is appended; any
				// exception returns false.
				Microsoft.Win32.Registry.SetValue( "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Run", "RadioService", "\"" + RadioUIApp.servicePath + "\" /f", Microsoft.Win32.RegistryValueKind.String );
				return true;
			}
			catch {
				return false;
			}
		}

		public override bool Uninstall() {
			try {
				using( Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( regKey, true ) ) {
					// Any failure returns false, such as a missing value, which makes DeleteValue
					// throw.
					hkcu.DeleteValue( "RadioService" );
					return true;
				}
			}
			catch {
				return false;
			}
		}
		#endregion
	}
}
