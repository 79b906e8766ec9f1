using System.IO;
using Burners.UI;
using Kernel.Message;
using Xunit;

namespace Burners.Tests.HMI
{
	// The real ScreenManager (offline: no web server, ConnMgr or Modbus); WinForms needs an X display.
	public class ScreenManagerJobsTests
	{
		[Fact]
		public void ShowScreenThenBackAndForwardStepThroughTheHistory()
		{
			ScreenManager screens = ScreenManager.Instance;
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
			ScreenManager screens = ScreenManager.Instance;
			screens.ShowScreen("Alarms");
			File.Delete(file);

			screens.ShowScreen("Upgrade");
			Composite memento;
			Assert.True(Util.LoadUserMemento("Alarms", out memento));
			Assert.NotNull(memento);
		}
	}
}
