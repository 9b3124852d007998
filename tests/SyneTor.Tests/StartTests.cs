/*
 * Each test drives a simulated phone through the app's first launches and checks the text dumps of
 * its screens. Both phones in a test come from one TempStorage, so settings saved in one run are
 * still there for the next launch.
 */
using PhoneStandIn;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>Issue "Start": first run, the welcome page and the way to the main page.</summary>
	public class StartTests
	{
		[Fact]
		public void FirstRunShowsWelcomeThenAcceptingShowsMainPage()
		{
			using (var storage = new TempStorage())
			{
				using (PhoneHost phone = storage.Phone())
				{
					Assert.StartsWith("page: /View/WelcomePage.xaml", phone.Launch());
					string screen = phone.Do("tap btnAccept");
					Assert.StartsWith("page: /View/MainPage.xaml", screen);
					Assert.Contains("txtSearch (TextBox)", screen);
					// The page has its view model: typing shows the clear button.
					Assert.Contains("btnClear (Button)", phone.Do("type txtSearch abc"));
					TempStorage.NoExceptions(phone);
				}
				// A second phone on the same storage skips the welcome page because accepting it
				// was saved in the first run.
				using (PhoneHost phone = storage.Phone())
				{
					string screen = phone.Launch();
					Assert.StartsWith("page: /View/MainPage.xaml", screen);
					Assert.Contains("txtSearch (TextBox)", screen);
					TempStorage.NoExceptions(phone);
				}
			}
		}

		[Fact]
		public void BackOnWelcomePageTurnsLocationOffAndExits()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone())
			{
				phone.Launch();
				Assert.Contains("LocationToggle (ToggleSwitch): Location: on", phone.Do("toggle LocationToggle"));
				Assert.Equal("true", storage.Setting("LocationSearch"));

				// Back on the welcome page closes the app and saves LocationSearch as false, even
				// though it was just switched on.
				phone.Do("back");
				Assert.False(phone.Running);
				Assert.Contains("app closed", phone.Log);
				Assert.Equal("false", storage.Setting("LocationSearch"));
				TempStorage.NoExceptions(phone);

				// The relaunch reads the saved false, so the toggle starts off.
				Assert.Contains("LocationToggle (ToggleSwitch): Location: off", phone.Launch());
			}
		}
	}
}
