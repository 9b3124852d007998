using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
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
		static string Search(PhoneHost phone, TempStorage storage)
		{
			phone.Launch();
			phone.Do("tap btnAccept");
			Assert.True(SpinWait.SpinUntil(() => Stored(storage, "googleRLZ"), TimeSpan.FromSeconds(10)));
			phone.Do("type txtSearch weather paris");
			return phone.Do("key txtSearch Enter");
		}

		static bool Stored(TempStorage storage, string key)
		{
			try
			{
				return storage.Setting(key) != null;
			}
			catch (XmlException)
			{
				return false;	// read while being written
			}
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
				string web = WebView(Search(phone, storage));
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
			using (var storage = new TempStorage())
			{
				var server = new Server();
				using (PhoneHost phone = storage.Phone(server.Url))
				{
					Search(phone, storage);
					string images = phone.Do("tap lstFilters[1]");
					Assert.Contains("(deactivated)", phone.Do("deactivate"));
					// With the server gone, any reload would fail and show the warning instead.
					server.Dispose();
					Assert.Equal(images, phone.Do("activate"));
					Assert.Contains("app activated", phone.Log);
					TempStorage.NoExceptions(phone);
				}
			}
		}

		[Fact]
		public void LandscapeTurnChangesHistoryListHeightAndAppBarMode()
		{
			using (var server = new Server())
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url))
			{
				Assert.Contains("appbar mode: minimized", Search(phone, storage));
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

		[Fact]
		public void HistoryKeepsItsOrderThroughTheStateSerializer()
		{
			var history = new NavigationHistory();
			foreach (string source in new[] { "http://a/", "http://b/", "http://c/" })
			{
				history.PushItem(Item(source, SearchConstants.Filter.Web));
			}
			var serializer = new DataContractSerializer(typeof(NavigationHistory));
			var stream = new MemoryStream();
			serializer.WriteObject(stream, history);
			stream.Position = 0;
			var restored = (NavigationHistory)serializer.ReadObject(stream);

			Assert.Equal("http://c/", restored.LastItem.source);
			Assert.Equal(new[] { "http://c/", "http://b/", "http://a/" }, new[] { restored.PopItem(), restored.PopItem(), restored.PopItem() }.Select(i => i.source));
		}
	}
}
