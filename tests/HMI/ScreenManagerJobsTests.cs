using System.IO;
using Burners.UI;
using Kernel.Message;
using Xunit;

namespace Burners.Tests.HMI
{
	// The real ScreenManager (offline: no web server, ConnMgr or Modbus); WinForms needs an X display.
	[Collection("HMI model")]
	public class ScreenManagerJobsTests
	{
		/// <summary>The manager with its main window's handle made, as Program.Main shows it (notices
		/// from the clients' threads are invoked on it).</summary>
		private static ScreenManager Screens()
		{
			ScreenManager screens = ScreenManager.Instance;
			Assert.NotEqual(System.IntPtr.Zero, screens.MainScreen.Handle);
			return screens;
		}

		[Fact]
		public void ShowScreenThenBackAndForwardStepThroughTheHistory()
		{
			ScreenManager screens = Screens();
			screens.ShowScreen("Alarms");
			screens.ShowScreen("Upgrade");
			Assert.Equal("Upgrade", screens.ActualScreenName);

			screens.GoBack();
			Assert.Equal("Alarms", screens.ActualScreenName);
			Assert.True(screens.MainScreen.ForwardButtonEnabled);
			screens.GoForward();
			Assert.Equal("Upgrade", screens.ActualScreenName);

			// A new navigation clears the forward history.
			screens.GoBack();
			screens.ShowScreen("Maintenance");
			Assert.False(screens.MainScreen.ForwardButtonEnabled);
			screens.GoForward();
			Assert.Equal("Maintenance", screens.ActualScreenName);
			screens.ShowScreen("NoSuchScreen");
			Assert.Equal("Maintenance", screens.ActualScreenName);
		}

		[Fact]
		public void LeavingAScreenSavesItsMemento()
		{
			string file = Path.Combine(Util.ApplicationDataPath.Replace('\\', '/'), "Alarms.memento");
			ScreenManager screens = Screens();
			screens.ShowScreen("Alarms");
			File.Delete(file);

			screens.ShowScreen("Upgrade");
			Composite memento;
			Assert.True(Util.LoadUserMemento("Alarms", out memento));
			Assert.NotNull(memento);
		}
	}
}
