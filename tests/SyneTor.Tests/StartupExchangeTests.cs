using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PhoneStandIn;
using SyneTor.InfraStructure.Utilities.DataStorage;
using SyneTor.Managers;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>Issue "Start-up exchanges and sign-in": update check, RLZ, search domain, sign in and out.</summary>
	public class StartupExchangeTests
	{
		static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

		/// <summary>Launches and, on a first run, accepts the welcome page; returns once the sign-in check has answered.</summary>
		static void Start(PhoneHost phone)
		{
			if (phone.Launch().StartsWith("page: /View/WelcomePage.xaml"))
			{
				phone.Do("tap btnAccept");
			}
			Assert.True(phone.WaitFor(s => s.Contains("SignIn (Button)") || s.Contains("Email (Button)"), Timeout));
		}

		static bool Logged(PhoneHost phone, string start)
		{
			return phone.Log.Any(l => l.StartsWith(start));
		}

		[Fact]
		public void NewerVersionAsksAndOkOpensMarketplaceWhileCancelDoesNothing()
		{
			string productId = (string)XDocument.Load(Path.Combine(AppContext.BaseDirectory, "WMAppManifest.xml")).Descendants("App").First().Attribute("ProductID");
			using (var server = new Server("--latest", "99.0"))
			using (var storage = new TempStorage())
			{
				using (PhoneHost phone = storage.Phone(server.Url, answers: "OK"))
				{
					Start(phone);
					Assert.True(phone.WaitFor(_ => Logged(phone, "MarketplaceDetailTask: " + productId), Timeout));
					Assert.Contains("MessageBox: Update: A new version of SyneTor is available. Update now?", phone.Log);
					TempStorage.NoExceptions(phone);
				}
				using (PhoneHost phone = storage.Phone(server.Url, answers: "Cancel"))
				{
					Start(phone);
					Assert.True(phone.WaitFor(_ => Logged(phone, "MessageBox: Update: "), Timeout));
					phone.Screen();	// waits for the UI thread, past the answered message box
					Assert.False(Logged(phone, "MarketplaceDetailTask"));
					TempStorage.NoExceptions(phone);
				}
			}
		}

		[Fact]
		public void RlzCodeIsFetchedOnceStoredAndSentWithSearches()
		{
			using (var storage = new TempStorage())
			using (var server = new Server("--log", storage.RequestLog))
			{
				string code = null;
				using (PhoneHost phone = storage.Phone(server.Url))
				{
					Start(phone);
					Assert.True(phone.WaitFor(_ => (code = Regex.Match(phone.Search("weather"), "&rlz=([A-Z0-9]{15})&").Groups[1].Value) != "", Timeout));
					TempStorage.NoExceptions(phone);
				}
				// The stored code is used on later launches: no new ping is sent.
				using (PhoneHost phone = storage.Phone(server.Url))
				{
					Start(phone);
					Assert.Contains("&rlz=" + code + "&", phone.Search("weather"));
					Assert.Single(storage.Requests(), r => r.StartsWith("GET /tools/pso/ping?"));
					TempStorage.NoExceptions(phone);
				}
			}
		}

		[Fact]
		public void DomainCheckReplyBecomesTheSearchDomain()
		{
			using (var server = new Server())
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url.Replace("127.0.0.1", "localhost")))
			{
				// The exchanges go to localhost; the domain check answers with the server's 127.0.0.1 base.
				Start(phone);
				Assert.Contains("webView (WebBrowser): " + server.Url + "search?", phone.Search("weather"));
				// No --latest: the update check finds nothing and asks nothing.
				Assert.False(Logged(phone, "MessageBox:"));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void SignInShowsTheAccountAndKeepsItAcrossARestartAndSignOutShowsTheButtonAgain()
		{
			using (var server = new Server("--account", "me@example.com"))
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url))
			{
				Start(phone);
				Assert.Contains("SignIn (Button): Sign in", phone.Screen());

				phone.Do("tap SignIn");
				Assert.True(phone.WaitFor(s => s.Contains("Email (Button): me@example.com") && !s.Contains("SignIn (Button)") && !s.Contains("SignInBrowser"), Timeout));

				// The web view's cookies outlive the run, as on the phone: the check at start finds the account.
				phone.Do("close");
				Start(phone);
				Assert.True(phone.WaitFor(s => s.Contains("Email (Button): me@example.com") && !s.Contains("SignIn (Button)"), Timeout));

				Assert.Contains("menu: Sign out", phone.Do("tap Email"));
				phone.Do("tap Sign out");
				Assert.True(phone.WaitFor(s => s.Contains("SignIn (Button): Sign in") && !s.Contains("Email (Button)"), Timeout));
				TempStorage.NoExceptions(phone);
			}
		}

		/// <summary>The rules the update check and the RLZ ping rest on (ConfigManager's statics, so not run alongside other tests).</summary>
		[Collection("StartupExchangeRules")]
		public class ConfigManagerRules
		{
			static object Call(string method, params object[] args)
			{
				return typeof(ConfigManager).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
			}

			[Fact]
			public void UpdateNeedsAHigherMajorOrSameMajorAndHigherMinor()
			{
				Assert.True((bool)Call("compareVersions", new Version(1, 5), new Version(2, 0)));
				Assert.True((bool)Call("compareVersions", new Version(1, 5), new Version(1, 6)));
				Assert.False((bool)Call("compareVersions", new Version(2, 0), new Version(1, 9)));
				Assert.False((bool)Call("compareVersions", new Version(1, 5), new Version(1, 5, 9)));
				// The 404 of a server without --latest reaches the check as an empty body.
				Assert.False((bool)Call("isUpdateAvailable", ""));
				// So does a body that is no version, such as an error page or a single number.
				Assert.False((bool)Call("isUpdateAvailable", "<html>Not found</html>"));
				Assert.False((bool)Call("isUpdateAvailable", "5"));
			}

			[Fact]
			public void RlzReplyGivesTheFifteenCharactersAfterThePrefix()
			{
				try
				{
					Call("rlzService_ResponseReceived", "status: 0\nrlzMI: ABCDEFGHIJ12345\n");
					Assert.Equal("ABCDEFGHIJ12345", ConfigManager.RLZCode);
					Assert.Equal("ABCDEFGHIJ12345", PersistentDataStorage.Select<string>("googleRLZ"));

					// A short code, or a failed ping's empty body, gives none and stores nothing.
					PersistentDataStorage.Remove("googleRLZ");
					Call("rlzService_ResponseReceived", "rlzMI: ABCDEFGHIJ1234");
					Assert.Null(ConfigManager.RLZCode);
					Call("rlzService_ResponseReceived", "");
					Assert.Null(ConfigManager.RLZCode);
					Assert.False(PersistentDataStorage.Contains("googleRLZ"));
				}
				finally
				{
					ConfigManager.RLZCode = null;
					PersistentDataStorage.Remove("googleRLZ");
				}
			}
		}
	}

	[CollectionDefinition("StartupExchangeRules", DisableParallelization = true)]
	public class StartupExchangeRulesCollection
	{
	}
}
