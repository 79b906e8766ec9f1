/*
 * Lets a privileged user pick a .zip upgrade file and send the upgrade packages inside it to the
 * system through a background worker. The file-path button stores the chosen path in its own Text,
 * and the upgrade button reads it back after two confirmations before starting the worker. The
 * worker unpacks each entry into memory and forwards a "winsrv.zip" entry, once its contents check
 * out, or a "languages.zip" entry to UIClient. The upgrade button is disabled while the worker
 * runs, re-enabled when it completes, and otherwise enabled only for the Root and Upgrade
 * privileges.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using Burners.Diagnostics;
using Burners.Widgets;
using Burners.Widgets.Data;
using Burners.UI.Model;
using CommonUtilities;
using Burners.Data.Entities;
using Burners.LogPackage;
using Burners.DataClient;
using Burners.Model;
using Burners.UI.Compounds;
using ICSharpCode.SharpZipLib.Zip;

namespace Burners.UI.Screens {
	public partial class Upgrade : BaseScreen, IView {		

		private BackgroundWorker worker;
		/// <summary>
		/// Upper bound on the outer archive's length: 200 * 1024 * 1024 = 209,715,200 bytes.
		/// </summary>
		private const int MaxUpgradeSize = 200 * 1024 * 1024;

		private bool _isLanguages = false;
		public Upgrade()
			: base() {
			InitializeComponent();			
			worker = new BackgroundWorker();
			worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
		}

		private void btnUpgradeFilePath_Click(object sender, EventArgs e) {
			DialogResult dialogResult = dlgOpenFile.ShowDialog();
			if (dialogResult == DialogResult.OK){
				// The chosen path is kept only in the button's Text, which btnUpgrade_Click later
				// reads as the file to upgrade from.
				this.btnUpgradeFilePath.Text = dlgOpenFile.FileName;
			}
		}

		private void btnUpgrade_Click(object sender, EventArgs e) {
			// The disclaimer defaults to Button2 (No), so pressing Enter cancels; the upgrade
			// continues only after this and the ConfirmDialog below.
			DialogResult result = MessageBox.Show(Properties.Messages.UpgradeDisclaimer.ToString(), "WARNING!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2);
			if (result == System.Windows.Forms.DialogResult.No){
				return;
			}

			if (!String.IsNullOrEmpty(btnUpgradeFilePath.Text))
			{
				var confirmResult = ConfirmDialog.Ask(ConfirmationType.Ok, Properties.Messages.UpgradeSystem);
				if (confirmResult == System.Windows.Forms.DialogResult.Yes) {
					DateTime timeout = DateTime.Now;
					// If a previous run is still busy, this polls every 500 ms for up to 60
					// seconds before giving up with a popup.
					while (worker.IsBusy) {
						Thread.Sleep(500);
						if ((DateTime.Now - timeout).TotalSeconds >= 60) {
							MessagePopup.Show("Other upgrade operation is in progress, please try later.");
							return;
						}
					}
					worker.RunWorkerAsync(btnUpgradeFilePath.Text);
				}
			}
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			Logger.Instance.Publish(Priority.Info, DateTime.UtcNow, "UI.Configuration", "Upgrade Completed");
			// The button may be touched from a non-UI thread, so the change is marshalled with
			// BeginInvoke when InvokeRequired.
			MethodInvoker inv = new MethodInvoker(() => btnUpgrade.Enabled = true);
			if (btnUpgrade.InvokeRequired){
				btnUpgrade.BeginInvoke(inv);
			}
			else{
				inv();				
			}
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e) {
			string filePath = e.Argument.ToString();
			try{
				Logger.Instance.Publish(Priority.Info, DateTime.UtcNow, "UI.Configuration", "Starting Upgrade");
				MethodInvoker inv = new MethodInvoker(() => btnUpgrade.Enabled = false);
				if (btnUpgrade.InvokeRequired){
					btnUpgrade.BeginInvoke(inv);
				}
				else{
					inv();
				}	
			
				// Only the extension is checked here; the content is validated later, when each
				// entry is opened.
				if (!filePath.EndsWith(".zip", StringComparison.OrdinalIgnoreCase)){
					MessagePopup.Show(string.Format(CultureInfo.InvariantCulture, Burners.UI.Properties.Messages.NotValidUpgradeFile, filePath));
					return;
				}
				FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);

				ZipFile zipFile = new ZipFile(fileStream);
				if(fileStream.Length > MaxUpgradeSize)
				{
					MessagePopup.Show(
						"The file exceeds the maximum size of " + MaxUpgradeSize.ToString() + " bytes");
					return;
				}
				// Every entry is read fully into memory in 4 KB chunks, but only "winsrv.zip" and
				// "languages.zip" are sent; other entries are read and dropped.
				foreach (ZipEntry zipEntry in zipFile){
					var zipStream = zipFile.GetInputStream(zipEntry);
					// Read entry in 4K chunks
					byte[] buffer = new byte[4096];
					MemoryStream memory = new MemoryStream();
					while (true){
						int read = zipStream.Read(buffer, 0, buffer.Length);
						if (read <= 0){
							break;
						}
						memory.Write(buffer, 0, read);
					}
					if (zipEntry.Name.Equals("winsrv.zip", StringComparison.OrdinalIgnoreCase)){
						Boolean isProperFile = false;
						memory.Position = 0;
						ZipFile innerZiplFile = new ZipFile(memory);
						foreach (ZipEntry innerEntry in innerZiplFile){
							// The name comparison is exact and case-sensitive; a single matching
							// inner entry marks the package as valid.
							if (innerEntry.Name.Equals("HMI/Burners.application")){
								isProperFile = true;
							}
						}
						if (isProperFile){
							ScreenManager.Instance.AddStatusMessage(Properties.Messages.SendingWinUpgradeFile);
							// ToArray copies the whole buffer regardless of Position, so the full
							// inner archive is sent.
							UIClient.Instance.UpgradeSystem(memory.ToArray());
						}
						else{
							ScreenManager.Instance.AddStatusMessage(string.Format(CultureInfo.InvariantCulture, Properties.Messages.NotValidUpgradeFile, filePath));
						}
					}
					else if (zipEntry.Name.Equals("languages.zip", StringComparison.OrdinalIgnoreCase)){
						memory.Position = 0;
						ScreenManager.Instance.AddStatusMessage(Properties.Messages.SendingWinUpgradeFile);
						// Language packages are forwarded without any inner-content check.
						UIClient.Instance.UpgradeLanguages(memory.ToArray());
					}
					
					memory.Close();
					zipStream.Close();
				}
				zipFile.Close();
				fileStream.Close();
			}
			catch {
				MessagePopup.Show(string.Format(CultureInfo.InvariantCulture,Properties.Messages.ErrorOpeningFile, filePath));
			}
		}

		#region IView Members

		public void BindData() {
			// Subscribing the data holder is what makes dhAccessPrivilege_ValueChanged fire with
			// the current privilege.
			ModelManager.Instance.Subscribe(dhAccessPrivilege);
		}

		private bool _active;

		public bool Active {
			get { return _active; }
			set {
				_active = value;
				// Activation also resets _activeStamp, so IdleTime measures time since the screen
				// was last made active.
				Visible = value;
				if (_active) _activeStamp = DateTime.Now;
			}
		}

		private DateTime _activeStamp = DateTime.Now;

		public TimeSpan IdleTime {
			get { return (DateTime.Now.Subtract(_activeStamp)); }
		}

		public void Unload() {
			ModelManager.Instance.Unsubscribe(dhAccessPrivilege);
		}

		#endregion

		private void dhAccessPrivilege_ValueChanged(object sender, EventArgs e) {
			AccessPrivilege accessPrivilege = (AccessPrivilege)dhAccessPrivilege.Value;
			// Any privilege other than Root or Upgrade disables the upgrade button.
			btnUpgrade.Enabled = (accessPrivilege == AccessPrivilege.Root || accessPrivilege == AccessPrivilege.Upgrade);
		}
	}
}
