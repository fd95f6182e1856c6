/*
 * Holds the app's radio state. It sets up remoting from CatwalkRadio.exe.config, creates the admin
 * interface, reads the stored run mode and receipt preferences, and builds the matching
 * RadioController. OnApplicationStart and OnApplicationExit compare the controller's current
 * status with the state the run mode expects at that moment. TransitionBetweenStates then issues
 * Start or Stop, waiting first where needed. Manual mode makes both hooks do nothing.
 */
using System;
using System.Security.Principal;
using System.Diagnostics;
using System.ServiceProcess;
using System.Runtime.Remoting;
using CatwalkUtils;
using SELREREX;

namespace Catwalk
{
	public class RadioModel
	{
		#region Types
		public enum ServiceRunMode
		{
			Off,
			ApplicationOnly,
			LoggedInUser,
			BootComputer,
			Manual
		}
		#endregion

		#region Constants
		/// <summary>
		/// Registry subkey passed to both preference objects for the run mode and receipt values.
		/// </summary>
		public const string regKey = "Software\\Northwind Labs\\Catwalk Radio";
		#endregion

		#region Controler properties exposed for internal use
		/// <summary>
		/// Despite the name, this holds the controller; its own status property gives the radio
		/// state.
		/// </summary>
		public RadioController status;
		public AdminInterface admin;
		/// <summary>
		/// Stored as an int and cast to ServiceRunMode, with ApplicationOnly as the default.
		/// </summary>
		public AppPref.Int runMode;
		public Receipt receipt;
		public AppPref.String rawReceipt;
		#endregion

		#region Construction methods
		public RadioModel() {
			Trace.WriteLine( "Next: Remoting configuration config" );
			// Runs before AdminInterface is constructed, so any remoting registrations from the
			// file are already in place.
			RemotingConfiguration.Configure( "CatwalkRadio.exe.config", false ); //Configure client
			Trace.WriteLine( "Next: Admin config" );
			admin = new AdminInterface();
			Trace.WriteLine( "Next: runmode read" );
			runMode = new AppPref.Int( regKey, "RunMode", (int)ServiceRunMode.ApplicationOnly );
			Trace.WriteLine( "Next: controller create" );
			// The controller type is fixed here from the run mode; a later change to runMode does
			// not replace it.
			status = RadioController.CreateController( (ServiceRunMode)runMode.StoredValue );
			Trace.WriteLine( "Next: receipt config" );
			receipt = new Receipt();
			Trace.WriteLine( "Next: receipt read" );
			rawReceipt = new AppPref.String( regKey, "UserReceipt", "" );
			Trace.WriteLine( "Next: configure receipt: " + rawReceipt.StoredValue );
			// The receipt starts from the stored string, which defaults to empty.
			receipt.Set( rawReceipt.StoredValue );
		}
		#endregion

		#region Startup and shutdown
		/// <summary>
		/// Every mode except Off expects the radio running when the app opens; ApplicationOnly and
		/// Manual fall to the default.
		/// </summary>
		private RadioController.Status ExpectedStartupStateFor( RadioModel.ServiceRunMode aRunMode ) {
			switch ( aRunMode ) {
				case ServiceRunMode.BootComputer: return RadioController.Status.Started;
				case ServiceRunMode.LoggedInUser: return RadioController.Status.Started;
				case ServiceRunMode.Off: return RadioController.Status.Stopped;
				default: return RadioController.Status.Started;
			}
		}

		/// <summary>
		/// On exit only BootComputer and LoggedInUser keep the radio running; for example,
		/// ApplicationOnly takes Started to Stopped.
		/// </summary>
		private RadioController.Status ExpectedShutdownStateFor( RadioModel.ServiceRunMode aRunMode ) {
			switch ( aRunMode ) {
				case ServiceRunMode.ApplicationOnly: return RadioController.Status.Stopped;
				case ServiceRunMode.BootComputer: return RadioController.Status.Started;
				case ServiceRunMode.LoggedInUser: return RadioController.Status.Started;
				case ServiceRunMode.Off: return RadioController.Status.Stopped;
				default: return RadioController.Status.Stopped;
			}
		}

		/// <summary>
		/// Only transitions toward Started or Stopped act, and unlisted pairs such as Started to
		/// Started do nothing. A Starting radio is waited on until Started before being stopped,
		/// and a Stopping one until Stopped before being restarted.
		/// </summary>
		public void TransitionBetweenStates( RadioController.Status current, RadioController.Status target ) {
			switch ( current ) {
				case RadioController.Status.Started:
					switch ( target ) {
						case RadioController.Status.Stopped:
							this.status.Stop();
							break;
					}
					break;
				case RadioController.Status.Starting:
					switch ( target ) {
						case RadioController.Status.Stopped:
							this.status.WaitForState( RadioController.Status.Started );
							this.status.Stop();
							break;
					}
					break;
				case RadioController.Status.Stopped:
					switch ( target ) {
						case RadioController.Status.Started:
							this.status.Start();
							break;
					}
					break;
				case RadioController.Status.Stopping:
					switch ( target ) {
						case RadioController.Status.Stopped:
							// Issues Stop again while the radio is already stopping, without
							// waiting for it to finish.
							this.status.Stop();
							break;
						case RadioController.Status.Started:
							this.status.WaitForState( RadioController.Status.Stopped );
							this.status.Start();
							break;
					}
					break;
			}
		}

		public void OnApplicationStart() {
			RadioModel.ServiceRunMode runMode = (ServiceRunMode)this.runMode.StoredValue;
			RadioController.Status current = this.status.status;

			// Manual returns without acting, so the radio is left in whatever state it is in.
			if ( runMode == RadioModel.ServiceRunMode.Manual ) {
				return;
			}

			RadioController.Status target = this.ExpectedStartupStateFor( runMode );

			this.TransitionBetweenStates( current, target );
		}

		public void OnApplicationExit() {
			RadioModel.ServiceRunMode runMode = (ServiceRunMode)this.runMode.StoredValue;

			if ( runMode == RadioModel.ServiceRunMode.Manual ) {
				return;
			}

			// Status is read only after the Manual check here, so Manual mode never queries the
			// radio on exit.
			RadioController.Status current = this.status.status;
			RadioController.Status target = this.ExpectedShutdownStateFor( runMode );
			this.TransitionBetweenStates( current, target );
		}
		#endregion
	}
}
