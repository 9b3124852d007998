using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using PhoneStandIn;
using SyneTor.Location;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>Issue "Settings": safe search, location, history and about, and what they change in searches.</summary>
	public class SettingsTests
	{
		/// <summary>
		/// Given as "lat,lon". It shows up unchanged in the sll pair and as "48.8566;2.3522" on the
		/// server's page.
		/// </summary>
		const string Position = "48.8566,2.3522";

		/// <summary>From the main page: Settings, then the row's section of SubSettings.</summary>
		static string Open(PhoneHost phone, string row)
		{
			// The Settings page must be open before a section row can be tapped. The row tap's
			// screen is returned.
			Assert.StartsWith("page: /View/settings/Settings.xaml", phone.Do("tap Settings"));
			return phone.Do("tap " + row);
		}

		/// <summary>Searches the query; the screen once its results page shows.</summary>
		static string Results(PhoneHost phone, string query)
		{
			phone.Search(query);
			// Waits up to five seconds for the page's "Web results for <query> " line, with the
			// screen as the failure message, then reads the screen again to return it.
			Assert.True(phone.WaitFor(s => s.Contains("text: Web results for " + query + " "), TimeSpan.FromSeconds(5)), phone.Screen());
			return phone.Screen();
		}

		/// <summary>Types into the box and waits for the server to get the suggestions request; its target.</summary>
		static string Suggest(PhoneHost phone, TempStorage storage, string text)
		{
			phone.Do("type txtSearch " + text);
			string line = null;
			// The lambda stores the last matching log line in line while polling. The "&q=text&"
			// match keeps requests for other text from counting.
			Assert.True(phone.WaitFor(_ => (line = storage.Requests().LastOrDefault(l => l.StartsWith("GET /complete/search?") && l.Contains("&q=" + text + "&"))) != null, TimeSpan.FromSeconds(5)));
			return line;
		}

		static int Scripts(PhoneHost phone)
		{
			// Counts every matching eval logged so far, so the tests compare running totals.
			return phone.Log.Count(l => l.StartsWith("script: eval(") && l.Contains("document.cookie"));
		}

		[Fact]
		public void SafeSearchSetsSafeParameterAndSummary()
		{
			using (var storage = new TempStorage())
			using (var server = new Server())
			using (PhoneHost phone = storage.Phone(server.Url, Position))
			{
				phone.LaunchToMainPage();
				Open(phone, "SafeRow");
				// Turning safe search on, then backing out, updates the row's summary to "Active".
				Assert.Contains("SafeSearchUseToggle (ToggleSwitch): on", phone.Do("toggle SafeSearchUseToggle"));
				Assert.Contains("SafeRow (Button): Safe search Active", phone.Do("back"));
				phone.Do("back");
				// The server's page reports the safe value the search sent: "on" now, and "images"
				// once it is turned off again.
				Assert.Contains("SafeSearch: on;", Results(phone, "bakery"));

				Open(phone, "SafeRow");
				phone.Do("toggle SafeSearchUseToggle");
				Assert.Contains("SafeRow (Button): Safe search Not active", phone.Do("back"));
				phone.Do("back");
				Assert.Contains("SafeSearch: images;", Results(phone, "bread"));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void LocationOnSendsPositionAndClearsCookiesFirst()
		{
			using (var storage = new TempStorage())
			using (var server = new Server("--log", storage.RequestLog))
			using (PhoneHost phone = storage.Phone(server.Url, Position))
			{
				phone.LaunchToMainPage();
				Open(phone, "LocationRow");
				// Location is off by default here: one toggle turns it on.
				Assert.Contains("LocationUseToggle (ToggleSwitch): on", phone.Do("toggle LocationUseToggle"));
				Assert.Contains("LocationRow (Button): Location On", phone.Do("back"));
				phone.Do("back");

				// Suggestion requests carry the position as sll, yet they run no cookie script.
				Assert.Contains("&sll=48.8566,2.3522&", Suggest(phone, storage, "bak"));
				Assert.Equal(0, Scripts(phone));
				// The first search after the change: cookies cleared, then the position sent with it.
				string screen = Results(phone, "bakery");
				Assert.Equal(1, Scripts(phone));
				// The page shows the position the search sent, and 790 its devloc action.
				Assert.Contains("Location: 48.8566;2.3522 ", screen);
				Assert.Contains("action=devloc;", screen);
				// Later searches, the reload after a tombstone and a filter change send it too,
				// without clearing cookies again.
				Assert.Contains("Location: 48.8566;2.3522 ", Results(phone, "cake"));
				phone.Do("tombstone");
				Assert.Contains("Location: 48.8566;2.3522 ", phone.Do("activate"));
				Assert.Contains("Location: 48.8566;2.3522 ", Results(phone, "pie"));
				Assert.Contains("Location: 48.8566;2.3522 ", phone.Do("tap lstFilters[2]"));
				// Still one script after all those requests, so the clearing happened only once.
				Assert.Equal(1, Scripts(phone));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void LocationOffSendsNoPositionAndClearsCookies()
		{
			using (var storage = new TempStorage())
			using (var server = new Server("--log", storage.RequestLog))
			using (PhoneHost phone = storage.Phone(server.Url, Position))
			{
				phone.Launch();
				// Turns location on from the welcome page before accepting it.
				phone.Do("toggle LocationToggle");
				Assert.StartsWith("page: /View/MainPage.xaml", phone.Do("tap btnAccept"));
				Results(phone, "bakery");	// clears the cookies as turning location on asked

				Open(phone, "LocationRow");
				// The single toggle now turns location off.
				Assert.Contains("LocationUseToggle (ToggleSwitch): off", phone.Do("toggle LocationUseToggle"));
				Assert.Contains("LocationRow (Button): Location Off", phone.Do("back"));
				phone.Do("back");
				Assert.DoesNotContain("sll=", Suggest(phone, storage, "bak"));
				string screen = Results(phone, "cake");
				// Two scripts in all: one from the first search after location went on, one from
				// the first after it went off.
				Assert.Equal(2, Scripts(phone));
				Assert.Contains("Location: not sent ", screen);
				Assert.DoesNotContain("devloc", screen);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void HistoryOffKeepsSearchesOut()
		{
			using (var storage = new TempStorage())
			using (var server = new Server())
			using (PhoneHost phone = storage.Phone(server.Url, Position))
			{
				phone.LaunchToMainPage();
				Results(phone, "bakery");
				Open(phone, "HistoryRow");
				// History is on by default: one toggle turns it off, so "cake" is not saved.
				Assert.Contains("SearchHistoryToggle (ToggleSwitch): off", phone.Do("toggle SearchHistoryToggle"));
				Assert.Contains("HistoryRow (Button): Search history Off", phone.Do("back"));
				phone.Do("back");
				Results(phone, "cake");

				Open(phone, "HistoryRow");
				phone.Do("toggle SearchHistoryToggle");
				phone.Do("back");
				phone.Do("back");
				string screen = phone.Do("type txtSearch");
				// Only "bakery", searched before history went off, is in the list.
				Assert.Contains("lstHistory (ListBox): 1 items", screen);
				Assert.Contains("[0] bakery", screen);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void ClearHistoryAsksFirstAndClearsOnOk()
		{
			using (var storage = new TempStorage())
			using (var server = new Server())
			using (PhoneHost phone = storage.Phone(server.Url, Position, answers: new[] { "Cancel", "OK" }))
			{
				phone.LaunchToMainPage();
				Results(phone, "bakery");
				Assert.Contains("btnClearHistory (Button): Clear search history\n", Open(phone, "HistoryRow"));
				// Answered Cancel, so the history stays and the button stays enabled.
				Assert.Contains("btnClearHistory (Button): Clear search history\n", phone.Do("tap btnClearHistory"));
				// Answered OK, so the history is cleared and the button is disabled.
				Assert.Contains("btnClearHistory (Button): Clear search history (disabled)", phone.Do("tap btnClearHistory"));
				Assert.Equal(2, phone.Log.Count(l => l.StartsWith("MessageBox: Clear history")));

				phone.Do("back");
				phone.Do("back");
				// With no history left, the empty box shows no history list.
				Assert.DoesNotContain("lstHistory", phone.Do("type txtSearch"));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void AboutShowsVersionCopyrightAndOpensLinks()
		{
			using (var storage = new TempStorage())
			using (var server = new Server())
			using (PhoneHost phone = storage.Phone(server.Url, Position))
			{
				phone.LaunchToMainPage();
				Assembly app = typeof(App).Assembly;
				string screen = Open(phone, "AboutRow");
				Assert.Contains("txtVersion (TextBlock): " + app.GetName().Version, screen);
				Assert.Contains("txtCopyright (TextBlock): " + app.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright, screen);

				phone.Do("tap lnkPrivacy");
				phone.Do("tap lnkSupport");
				string[] opened = phone.Log.Where(l => l.StartsWith("WebBrowserTask: ")).ToArray();
				Assert.Equal(2, opened.Length);
				// The privacy link is built on the server URL, while the support link goes to a
				// fixed external site. They are logged in tap order.
				Assert.StartsWith("WebBrowserTask: " + server.Url + "intl/en/policies", opened[0]);
				Assert.StartsWith("WebBrowserTask: https://support.google.com/websearch/", opened[1]);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void SettingsHoldAfterCloseAndRelaunch()
		{
			using (var storage = new TempStorage())
			using (var server = new Server())
			{
				using (PhoneHost phone = storage.Phone(server.Url, Position))
				{
					phone.LaunchToMainPage();
					Open(phone, "SafeRow");
					phone.Do("toggle SafeSearchUseToggle");
					phone.Do("back");
					phone.Do("tap LocationRow");
					phone.Do("toggle LocationUseToggle");
					phone.Do("back");
					phone.Do("back");
					Results(phone, "bakery");
					Open(phone, "HistoryRow");
					phone.Do("toggle SearchHistoryToggle");
					// Closes the app. The storage folder remains until the outer TempStorage is
					// disposed.
					phone.Do("close");
					TempStorage.NoExceptions(phone);
				}
				// A second phone on the same folder reads back what the first run stored.
				using (PhoneHost phone = storage.Phone(server.Url, Position))
				{
					// The welcome page was accepted in the first run, so launch lands on the main
					// page.
					Assert.StartsWith("page: /View/MainPage.xaml", phone.Launch());
					string screen = phone.Do("tap Settings");
					Assert.Contains("SafeRow (Button): Safe search Active", screen);
					Assert.Contains("LocationRow (Button): Location On", screen);
					Assert.Contains("HistoryRow (Button): Search history Off", screen);
					// The searches saved before history went off are kept too.
					phone.Do("tap HistoryRow");
					phone.Do("toggle SearchHistoryToggle");
					phone.Do("back");
					phone.Do("back");
					Assert.Contains("[0] bakery", phone.Do("type txtSearch"));
					TempStorage.NoExceptions(phone);
				}
			}
		}

		[Fact]
		public async Task LocationProviderReportsNoneOnceAfterTimeoutWhenNoPositionComes()
		{
			// The stand-in's UI thread of this (test) load context, as the host starts it for a run.
			using (var stop = new CancellationTokenSource())
			{
				// Calls the dispatcher's non-public Start with a token, and cancelling that token
				// ends its loop.
				typeof(System.Windows.Threading.Dispatcher).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Deployment.Current.Dispatcher, new object[] { stop.Token });
				try
				{
					// A first request gets a fix; the next one gets no position.
					Device.Position = new[] { 48.8566, 2.3522 };
					var provider = new LocationProvider();
					var reports = new List<LocationInfo>();
					var fix = new TaskCompletionSource<LocationInfo>();
					var reported = new TaskCompletionSource<LocationInfo>();
					// A non-null report completes fix and a null one completes reported, while
					// reports keeps every call for the final count.
					provider.LocationUpdated += l => { reports.Add(l); (l != null ? fix : reported).TrySetResult(l); };
					// UpdateLocation runs on the dispatcher's thread, as it does in the app.
					Deployment.Current.Dispatcher.BeginInvoke(() => provider.UpdateLocation());
					await fix.Task.WaitAsync(TimeSpan.FromSeconds(3));
					Device.Position = null;
					Stopwatch clock = Stopwatch.StartNew();
					Deployment.Current.Dispatcher.BeginInvoke(() => provider.UpdateLocation());
					Assert.Null(await reported.Task.WaitAsync(TimeSpan.FromSeconds(8)));
					// The null report must arrive after at least 4.5 s, so it comes from the
					// timeout and not from an immediate failure.
					Assert.InRange(clock.Elapsed.TotalSeconds, 4.5, 8);
					var done = new TaskCompletionSource();
					// Queues a marker behind any report already queued on the dispatcher. Once it
					// runs, a second null report would already be in reports, which the count of 2
					// then rules out.
					Deployment.Current.Dispatcher.BeginInvoke(() => done.SetResult());
					await done.Task.WaitAsync(TimeSpan.FromSeconds(3));
					Assert.Equal(2, reports.Count);
				}
				finally
				{
					// Stops the dispatcher even when an assertion fails, so its loop doesn't
					// outlive the test.
					stop.Cancel();
				}
			}
		}
	}
}
