using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using PhoneStandIn;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Managers;
using SyneTor.Model;
using SyneTor.ViewModel;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>One server replacement for the tests of a class.</summary>
	public sealed class SearchServerFixture : IDisposable
	{
		/// <summary>
		/// xUnit builds this fixture once for the class and disposes it after the class's last
		/// test, so one server process serves them all.
		/// </summary>
		public Server Server { get; } = new Server();

		public void Dispose()
		{
			Server.Dispose();
		}
	}

	/// <summary>Issue "Typed search, suggestions, filters, history, browsing and the app bar", run on the main page against the server replacement.</summary>
	public class SearchTests : IClassFixture<SearchServerFixture>
	{
		/// <summary>
		/// The upper bound for WaitFor polls on suggestions and searches that arrive
		/// asynchronously.
		/// </summary>
		static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
		readonly Server server;

		public SearchTests(SearchServerFixture fixture)
		{
			// The server is shared, so these tests read only screens and logs, never its request
			// history.
			server = fixture.Server;
		}

		/// <summary>The app past its welcome page, on the main page.</summary>
		static PhoneHost Start(TempStorage storage, string serverUrl, bool offline = false)
		{
			PhoneHost phone = storage.Phone(serverUrl, offline: offline);
			phone.LaunchToMainPage();
			return phone;
		}

		/// <summary>The URL the web view shows, "" when it is hidden.</summary>
		static string Shown(string screen)
		{
			return Regex.Match(screen, @"webView \(WebBrowser\): (\S+)").Groups[1].Value;
		}

		[Fact]
		public void EnterSearchesTheQueryWithTheAppParameters()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = Start(storage, server.Url))
			{
				// The query holds "&" and "+", so the next asserts can check escaping.
				string screen = phone.Search("weather paris & c++");
				string url = Shown(screen);
				Assert.StartsWith(server.Url + "search?pws=0&", url);
				// Spaces become "+", "&" becomes %26 and each "+" becomes %2B.
				Assert.Contains("&q=weather+paris+%26+c%2B%2B&", url);
				Assert.Contains("&safe=images&", url);
				Assert.Contains("&client=mobilesearchapp&", url);
				// No trailing "&" here: dc is expected as the URL's last pair.
				Assert.Contains("&dc=grlz-GYWN", url);
				Assert.Contains("] weather paris & c++ - Web result 1", screen);
				// A results page on the server's host: the filter selector shows, the keyboard is closed.
				Assert.Contains("[0] Web (selected)", screen);
				// The closing quote followed by a newline means no "(focused)" mark, so the box
				// has lost focus.
				Assert.Contains("txtSearch (TextBox): \"weather paris & c++\"\n", screen);
				// Text that merely holds an address among other words is searched too.
				Assert.Contains("] see http://example.com now - Web result 1", phone.Search("see http://example.com now"));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void SuggestionsComeFromTheWordListTheArrowCopiesOneAndPickingOneSearchesIt()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = Start(storage, server.Url))
			{
				phone.Do("type txtSearch new weath");
				// "↖" marks each row's append arrow. The current screen is the failure message.
				Assert.True(phone.WaitFor(s => s.Contains("[0] new weather ↖") && s.Contains("[1] new weathercock ↖"), Timeout), phone.Screen());
				// The arrow on row 1 copies its text into the box with a trailing space and keeps
				// the box focused.
				Assert.Contains("txtSearch (TextBox): \"new weathercock \" (focused)", phone.Do("tap lstSuggestions[1].btnAppendSuggestion"));

				phone.Do("type txtSearch weath");
				Assert.True(phone.WaitFor(s => s.Contains("[0] weather ↖"), Timeout), phone.Screen());
				// Tapping the row itself, not its arrow, runs the search.
				phone.Do("tap lstSuggestions[0]");
				Assert.True(phone.WaitFor(s => Shown(s).Contains("&q=weather&"), Timeout), phone.Screen());
				// After the search the suggestion list is gone from the screen.
				Assert.DoesNotContain("lstSuggestions", phone.Screen());
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void FiltersRerunTheQueryAndACategoryLinkMovesTheSelector()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = Start(storage, server.Url))
			{
				phone.Search("weather paris");
				// The Images filter reruns the same query with tbm=isch.
				string screen = phone.Do("tap lstFilters[1]");
				Assert.Contains("[1] Images (selected)", screen);
				Assert.Contains("&tbm=isch&", Shown(screen));
				Assert.Contains("&q=weather+paris&", Shown(screen));

				// The page's own "News" link.
				screen = phone.Do("tap webView[2]");
				// The selector follows the page's own link to News.
				Assert.Contains("[2] News (selected)", screen);
				Assert.Contains("&tbm=nws&", Shown(screen));
				Assert.Contains("&q=weather+paris&", Shown(screen));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void HistoryShowsNewestFirstOnAnEmptyBoxAndItsItemsSearchOrGo()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = Start(storage, server.Url))
			{
				phone.Search("rain");
				phone.Search("snow");
				phone.Search("hail");
				// "rain" is searched twice. The history holds it once, at the top, as the next
				// asserts show.
				phone.Search("rain");
				// A trailing space with no text leaves the box empty, which shows the history.
				string screen = phone.Do("type txtSearch ");
				Assert.Contains("[0] rain ✕", screen);
				Assert.Contains("[1] hail ✕", screen);
				Assert.Contains("[2] snow ✕", screen);
				// Searching only from lstHistory onward keeps "[3] " lines of the filters or web
				// view from counting.
				Assert.DoesNotContain("[3] ", screen.Substring(screen.IndexOf("lstHistory")));

				// Removing row 0 ("rain") leaves the box empty and focused.
				screen = phone.Do("tap lstHistory[0].btnRemoveHistory");
				Assert.Contains("txtSearch (TextBox): \"\" (focused)", screen);
				Assert.Contains("[0] hail ✕", screen);
				Assert.DoesNotContain("rain ✕", screen);

				// After the removal the list is hail, snow, so row 1 is "snow".
				screen = phone.Do("tap lstHistory[1]");
				Assert.Contains("&q=snow&", Shown(screen));
				// The touch took the focus from the box: the keyboard is closed.
				Assert.Contains("txtSearch (TextBox): \"snow\"\n", screen);
				Assert.DoesNotContain("lstHistory", screen);

				// The same position again picks the item now there.
				Assert.Contains("[1] hail ✕", phone.Do("type txtSearch "));
				// Searching "snow" moved it to the top: snow, hail. Row 1 is now "hail".
				Assert.Contains("&q=hail&", Shown(phone.Do("tap lstHistory[1]")));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void ClearEmptiesTheBoxAndShowsTheHistory()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = Start(storage, server.Url))
			{
				phone.Search("rain");
				// Typed text makes the clear button appear.
				phone.Do("type txtSearch rainbow");
				string screen = phone.Do("tap btnClear");
				Assert.Contains("txtSearch (TextBox): \"\" (focused)", screen);
				Assert.DoesNotContain("btnClear", screen);
				Assert.DoesNotContain("lstSuggestions", screen);
				Assert.Contains("[0] rain ✕", screen);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void ResultLinksOpenInTheWebViewAndTelLinksCall()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = Start(storage, server.Url))
			{
				string screen = phone.Search("weather paris");
				string results = Shown(screen);
				// Group 1 is the tel link's index on the page and group 2 its digits.
				Match tel = Regex.Match(screen, @"\[(\d+)\] Call (\d+)");
				Assert.True(tel.Success, screen);
				screen = phone.Do("tap webView[" + tel.Groups[1].Value + "]");
				Assert.Contains("PhoneCallTask: " + tel.Groups[2].Value, phone.Log);
				// The call leaves the web view on the results page it was showing.
				Assert.Equal(results, Shown(screen));
				Assert.Contains("[0] Web (selected)", screen);

				// Link 4 is a result that leads to a plain page, and the app bar then offers "Open
				// in browser".
				screen = phone.Do("tap webView[4]");
				Assert.Equal(server.Url + "page?q=weather+paris&n=1", Shown(screen));
				Assert.Contains("Open in browser", screen);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void ScrollingAResultsPageDownHidesTheSearchToolbarAndUpShowsIt()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = Start(storage, server.Url))
			{
				phone.Search("weather paris");
				// A negative offset scrolls down. The page stays the same while the search toolbar
				// is gone.
				string screen = phone.Do("scroll webView -40");
				Assert.DoesNotContain("txtSearch", screen);
				Assert.Contains("&q=weather+paris&", Shown(screen));
				Assert.Contains("txtSearch (TextBox): \"weather paris\"", phone.Do("scroll webView 40"));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void BackStepsThroughPagesAndFiltersThenHomeThenOut()
		{
			using (var storage = new TempStorage())
			using (PhoneHost phone = Start(storage, server.Url))
			{
				string screen = phone.Search("weather paris");
				string web = Shown(screen);
				// Builds a history of first results, next page (start=10), the News filter, then a
				// plain page.
				string next = Shown(phone.Do("tap webView[" + Regex.Match(screen, @"\[(\d+)\] Next page").Groups[1].Value + "]"));
				Assert.Contains("&start=10", next);
				string news = Shown(phone.Do("tap lstFilters[2]"));
				Assert.Contains("/page?", Shown(phone.Do("tap webView[4]")));

				screen = phone.Do("back");
				Assert.Equal(news, Shown(screen));
				Assert.Contains("[2] News (selected)", screen);
				screen = phone.Do("back");
				Assert.Equal(next, Shown(screen));
				// Going back also restores the filter that page had, Web here.
				Assert.Contains("[0] Web (selected)", screen);
				Assert.Equal(web, Shown(phone.Do("back")));

				// Past the first results page, back reaches the empty home state with voice search
				// on the app bar.
				screen = phone.Do("back");
				Assert.Equal("", Shown(screen));
				Assert.Contains("txtSearch (TextBox): \"\"", screen);
				Assert.Contains("appbar: voice search", screen);
				// Back from home closes the app.
				phone.Do("back");
				Assert.False(phone.Running);
				Assert.Contains("app closed", phone.Log);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void AppBarRefreshesOpensGoesHomeAndToSettingsFeedbackAndHelp()
		{
			using (var storage = new TempStorage())
			using (var own = new Server("--log", storage.RequestLog))
			using (PhoneHost phone = Start(storage, own.Url))
			{
				phone.Search("rain");
				// Only search GETs are counted, since suggestion and other requests land in the
				// same log.
				int searches = storage.Requests().Count(r => r.StartsWith("GET /search?"));
				phone.Do("tap Refresh");
				// Refresh refetches the results page exactly once.
				Assert.Equal(searches + 1, storage.Requests().Count(r => r.StartsWith("GET /search?")));

				string page = Shown(phone.Do("tap webView[4]"));
				phone.Do("tap Open in browser");
				Assert.Contains("WebBrowserTask: " + page, phone.Log);
				phone.Do("tap Feedback");
				// The feedback link carries the current query as psd_q.
				Assert.Contains(phone.Log, l => l.StartsWith("WebBrowserTask: ") && l.Contains("feedback") && l.Contains("psd_q=rain"));
				phone.Do("tap Help and support");
				Assert.Contains(phone.Log, l => l.StartsWith("WebBrowserTask: ") && l.Contains("support"));

				string screen = phone.Do("tap Home");
				Assert.Equal("", Shown(screen));
				Assert.Contains("txtSearch (TextBox): \"\"", screen);
				Assert.StartsWith("page: /View/settings/Settings.xaml", phone.Do("tap Settings"));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void OfflineSearchShowsTheWarningAndFetchesNothing()
		{
			using (var storage = new TempStorage())
			using (var own = new Server("--log", storage.RequestLog))
			using (PhoneHost phone = Start(storage, own.Url, offline: true))
			{
				string screen = phone.Search("weather");
				Assert.Contains("txtWarning (TextBlock): No connection.", screen);
				Assert.Equal("", Shown(screen));
				// Neither a search nor a suggestions request reached the server while offline.
				Assert.DoesNotContain(storage.Requests(), r => r.Contains("/search?") || r.Contains("/complete/"));
				TempStorage.NoExceptions(phone);
			}
		}
	}

	/// <summary>The rules the search jobs rest on, called directly.</summary>
	public class SearchRulesTests
	{
		[Fact]
		public void RequestUrlAppendsTheMissingDefaultsAfterTheCallersPairs()
		{
			// The caller's rlz and client pairs stay as they are, q follows them, then channel and
			// dc. The value "a+b" goes in unchanged.
			Assert.Equal("https://h/search?rlz=R&client=c&q=a+b&channel=mf-wp-cht-all-0112-10&dc=grlz-GYWN",
				BuildRequestUrl.GetRequestUrl("https://h/search?rlz=R&client=c", new Dictionary<string, string> { { "q", "a+b" } }));
			// With no query string, rlz from the pairs comes first, then client, channel and dc.
			Assert.Equal("https://h/ping?rlz=MI:&client=mobilesearchapp&channel=mf-wp-cht-all-0112-10&dc=grlz-GYWN",
				BuildRequestUrl.GetRequestUrl("https://h/ping", new Dictionary<string, string> { { "rlz", "MI:" } }, true));
			// A null base URL gives "" rather than throwing.
			Assert.Equal("", BuildRequestUrl.GetRequestUrl(null, new Dictionary<string, string>()));
		}

		[Fact]
		public void SearchTextSplitsOnWhitespaceRunsAndBlankGivesNothing()
		{
			// escapeSearchText is a non-public instance method, reached by reflection and invoked
			// on the sharedInstance object.
			MethodInfo escape = typeof(SearchManager).GetMethod("escapeSearchText", BindingFlags.Instance | BindingFlags.NonPublic);
			Func<string, string> escaped = text => (string)escape.Invoke(SearchManager.sharedInstance(), new object[] { text });
			// The run " \t " collapses into a single "+".
			Assert.Equal("weather+paris", escaped("weather \t paris"));
			Assert.Equal("", escaped("  "));
		}

		/// <summary>The suggestions shown after a reply arrives while the box holds typed text.</summary>
		static List<string> Suggestions(string typed, string reply)
		{
			// Builds the view model without running its constructor, so only the two fields set
			// below hold test values.
			var model = (MainPageViewModel)RuntimeHelpers.GetUninitializedObject(typeof(MainPageViewModel));
			typeof(MainPageViewModel).GetField("searchData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(model, typed);
			// isFocused is set so the reply is handled as if the box had focus.
			typeof(MainPageViewModel).GetField("isFocused", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(model, true);
			// Feeds the raw reply text to the non-public handler the suggestion request reports
			// to.
			typeof(MainPageViewModel).GetMethod("serviceresponse_ResponseReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(model, new object[] { reply });
			Assert.Equal(model.SuggestionsData.Count > 0, model.IsSuggestVisible);
			// Each row reads as term|suggestion. For "new york" typed as "new yo" that is "new
			// yo|rk".
			return model.SuggestionsData.Select(s => s.ItemTermText + "|" + s.ItemSuggestionText).ToList();
		}

		[Fact]
		public void SuggestionsReplyIsShownOnlyForTheTextInTheBox()
		{
			// Matches that start with the typed text split into prefix and rest. "renew you" comes
			// whole with an empty term, and "yoga" is not listed.
			Assert.Equal(new[] { "new yo|rk", "new yo|ga", "|renew you" }, Suggestions("new yo", "[\"new yo\",[\"new york\",\"new yoga\",\"renew you\",\"yoga\"]]"));
			// A late reply for an earlier keystroke, and a reply of another shape, are dropped.
			Assert.Empty(Suggestions("new yor", "[\"new yo\",[\"new york\",\"new yoga\"]]"));
			Assert.Empty(Suggestions("new yo", "{\"new yo\":[\"new york\"]}"));
			// The reply is cut after the quoted query, which may hold a comma.
			Assert.Equal(new[] { "paris, fr|ance" }, Suggestions("paris, fr", "[\"paris, fr\",[\"paris, france\"]]"));
		}

		static object Analyze(string method, string uri)
		{
			// The type is looked up by name in the app's assembly, with throwOnError true so a
			// missing type throws here.
			Type analyze = typeof(SearchManager).Assembly.GetType("SyneTor.Infrastructure.Utilities.AnalyzeRequestUri", true);
			return analyze.GetMethod(method, BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { new Uri(uri) });
		}

		[Fact]
		public void ResultsPagesAreSearchOrImagesPathsWithAQueryOnASearchHost()
		{
			// A results page needs a search host, a /search or /images path, and a q pair. The
			// false cases each break one of these.
			Assert.True((bool)Analyze("IsSRP", "https://www.google.com/search?q=a"));
			Assert.True((bool)Analyze("IsSRP", "https://www.google.co.uk/images?q=a"));
			Assert.False((bool)Analyze("IsSRP", "https://www.google.com/search"));
			Assert.False((bool)Analyze("IsSRP", "https://www.google.com/maps?q=a"));
			Assert.False((bool)Analyze("IsSRP", "https://example.com/search?q=a"));

			Assert.Equal("Images", Analyze("GetFilterType", "https://www.google.com/search?q=a&tbm=isch").ToString());
			// The tbm key is matched whatever its case.
			Assert.Equal("News", Analyze("GetFilterType", "https://www.google.com/search?TBM=nws&q=a").ToString());
			Assert.Equal("Images", Analyze("GetFilterType", "https://www.google.com/images?q=a").ToString());
			// An unknown tbm value falls back to Web, while a non-search host gives None.
			Assert.Equal("Web", Analyze("GetFilterType", "https://www.google.com/search?q=a&tbm=xyz").ToString());
			Assert.Equal("None", Analyze("GetFilterType", "https://example.com/search?q=a&tbm=isch").ToString());
			// Empty pairs from "&&" and a trailing "&" are skipped.
			Assert.Equal("Images", Analyze("GetFilterType", "https://www.google.com/search?q=a&&tbm=isch&").ToString());
			// Keys without a value, like the bare "ie", don't stop q being found.
			Assert.Equal("a", Analyze("GetSearchQuery", "https://www.google.com/search?ie&q=a&ie"));

			Assert.Equal("", Analyze("GetSearchQuery", "https://example.com/search?q=a"));
		}

		[Fact]
		public void FilesAreLinksWithAnExtensionOutsideThePageOnes()
		{
			// A .pdf path counts as a file, while an .html page with a fragment does not.
			Assert.True((bool)Analyze("IsFile", "https://example.com/docs/report.pdf"));
			Assert.False((bool)Analyze("IsFile", "https://example.com/docs/page.html#top"));
		}
	}
}
