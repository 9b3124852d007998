using System;
using System.Linq;
using PhoneStandIn;
using SyneTor.Constants;
using SyneTor.Model;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>Issue "Tombstoning, dormant return, orientation and the keyboard offset".</summary>
	public class LifecycleTests
	{
		/// <summary>
		/// Past the welcome page, searches "weather paris" once the start-up RLZ ping has stored its
		/// code (so the search carries it); returns the results screen.
		/// </summary>
		static string LaunchAndSearch(PhoneHost phone, TempStorage storage)
		{
			phone.LaunchToMainPage();
			Assert.True(phone.WaitFor(_ => storage.Setting("googleRLZ") != null, TimeSpan.FromSeconds(10)));
			return phone.Search("weather paris");
		}

		static string WebView(string screen)
		{
			return screen.Split('\n').FirstOrDefault(l => l.Trim().StartsWith("webView (WebBrowser)"));
		}

		[Fact]
		public void TombstoneBringsBackQueryFilterAndPageAndBackWalksTheSameHistory()
		{
			using (var server = new Server())
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url))
			{
				string web = WebView(LaunchAndSearch(phone, storage));
				Assert.Contains("rlz=", web);
				string images = phone.Do("tap lstFilters[1]");
				Assert.Contains("tbm=isch", WebView(images));

				phone.Do("tombstone");
				Assert.False(phone.Running);
				// A new run: same query, the Images filter and its results page fetched again.
				Assert.Equal(images, phone.Do("activate"));
				Assert.Contains("app tombstoned", phone.Log);

				string back = phone.Do("back");
				Assert.Equal(web, WebView(back));
				Assert.Contains("[0] Web (selected)", back);
				string home = phone.Do("back");
				Assert.Null(WebView(home));
				Assert.Contains("txtSearch (TextBox): \"\"", home);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void DormantReturnKeepsEverythingWithoutReloading()
		{
			using (var server = new Server())
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url))
			{
				LaunchAndSearch(phone, storage);
				string images = phone.Do("tap lstFilters[1]");
				Assert.Contains("(deactivated)", phone.Do("deactivate"));
				// With the server gone, any reload would fail and show the warning instead.
				server.Dispose();
				Assert.Equal(images, phone.Do("activate"));
				Assert.Contains("app activated", phone.Log);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void LandscapeTurnChangesHistoryListHeightAndAppBarMode()
		{
			using (var server = new Server())
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url))
			{
				Assert.Contains("appbar mode: minimized", LaunchAndSearch(phone, storage));
				string turned = phone.Do("orient landscape");
				Assert.StartsWith("page: /View/MainPage.xaml (landscape)", turned);
				Assert.Contains("appbar menu: Refresh", turned);
				Assert.DoesNotContain("appbar mode: minimized", turned);

				Assert.Contains("lstHistory (ListBox): 1 items (height 180)", phone.Do("type txtSearch"));
				Assert.Contains("lstHistory (ListBox): 1 items (height 400)", phone.Do("orient portrait"));
				TempStorage.NoExceptions(phone);
			}
		}

		static HistoryItem Item(string source, SearchConstants.Filter filter)
		{
			return new HistoryItem { type = PageSourceType.URI, source = source, searchText = "q", filter = new FilterItem { Name = filter.ToString(), FilterType = filter } };
		}

		[Fact]
		public void HistorySkipsOnlyARepeatOfTheTopItemComparingFiltersByValue()
		{
			var history = new NavigationHistory();
			history.PushItem(Item("http://a/", SearchConstants.Filter.Web));
			// An equal item with its own filter instance (as after a restore) is a repeat.
			history.PushItem(Item("http://a/", SearchConstants.Filter.Web));
			Assert.Equal(1, history.Count);
			history.PushItem(Item("http://a/", SearchConstants.Filter.Images));
			history.PushItem(Item("http://a/", SearchConstants.Filter.Web));
			Assert.Equal(3, history.Count);
		}
	}
}
