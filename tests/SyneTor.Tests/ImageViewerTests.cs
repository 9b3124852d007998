using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PhoneStandIn;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Model;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>Issue "Image viewer": from an image results page to the full-screen viewer and back.</summary>
	public class ImageViewerTests
	{
		/// <summary>An Images search for the query, then a tap on its image N (from 1): the viewer's screen.</summary>
		static string OpenImage(PhoneHost phone, string query, int n)
		{
			phone.LaunchToMainPage();
			phone.Search(query);
			// Filter index 1 is the Images entry. The returned screen lists the web view's links
			// as "[k] text" lines.
			string results = phone.Do("select lstFilters 1");
			// For "red car" and n = 1 this matches a line like "[7] red car 1", which gives group
			// 1 = "7". The trailing newline keeps image 1 from matching "red car 10", and
			// Regex.Escape keeps query characters literal.
			Match link = Regex.Match(results, @"\[(\d+)\] " + Regex.Escape(query) + " " + n + "\n");
			// The whole results screen is the failure message, so a missing link shows what was
			// there.
			Assert.True(link.Success, results);
			return phone.Do("tap webView[" + link.Groups[1].Value + "]");
		}

		[Fact]
		public void ImageSearchTapOpensViewerSwipesLaunchesAndGoesBack()
		{
			using (var server = new Server())
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url))
			{
				string screen = OpenImage(phone, "red car", 1);
				Assert.StartsWith("page: /View/ImageViewerPage.xaml", screen);
				Assert.Contains("ImageTitle (TextBlock): red car image 1\n", screen);
				// The original page carries the image's own number n and the Images tbm pair.
				Assert.Contains("ImageOriginalPage (TextBlock): " + server.Url + "page?q=red+car&n=1&tbm=isch\n", screen);

				// The first image has no previous one: a swipe back stays on it.
				phone.Do("gesture ImageContentGrid drag 150 0");
				// A drag alone moves nothing; only the completed gesture decides. A positive x
				// heads for the previous image.
				Assert.Contains("ImageTitle (TextBlock): red car image 1\n", phone.Do("gesture ImageContentGrid completed"));
				// A drag to the left, once completed, moves to the next image.
				phone.Do("gesture ImageContentGrid drag -150 0");
				screen = phone.Do("gesture ImageContentGrid completed");
				Assert.Contains("ImageTitle (TextBlock): red car image 2\n", screen);
				Assert.Contains("ImageContent (Image): [" + server.Url + "img/2.png?q=red+car]", screen);

				phone.Do("tap ImageOriginalPage");
				// Launchers are recorded in phone.Log rather than leaving the app.
				Assert.Contains("WebBrowserTask: " + server.Url + "page?q=red+car&n=2&tbm=isch", phone.Log);
				phone.Do("tap Share image");
				Assert.Contains("ShareLinkTask: red car image 2 " + server.Url + "img/2.png?q=red+car", phone.Log);

				// Back from the viewer returns to the main page with the query kept and the Images
				// results still showing. The pattern's \S* allows any URL before tbm=isch.
				screen = phone.Do("back");
				Assert.StartsWith("page: /View/MainPage.xaml", screen);
				Assert.Contains("txtSearch (TextBox): \"red car\"", screen);
				Assert.Matches(@"webView \(WebBrowser\): \S*tbm=isch", screen);
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void MetadataMessageParsesIntoItems()
		{
			// The value field is itself a JSON string, escaped inside the message. The first item
			// has every field, including an HTML-escaped bold title, and the second has only "u".
			string metadata = "{\"msg\":\"metadata\",\"value\":\"[{\\\"u\\\":\\\"http://h/1.png\\\",\\\"t\\\":\\\"&lt;b&gt;Red&lt;/b&gt; car\\\","
				+ "\\\"ru\\\":\\\"http://h/page1\\\",\\\"tbn\\\":{\\\"ht\\\":24,\\\"wh\\\":32,\\\"url\\\":\\\"http://h/t1.png\\\"}},{\\\"u\\\":\\\"http://h/2.png\\\"}]\"}";
			Assert.Equal(ScriptNotifyConverter.MessageType.ImgMetadata, ScriptNotifyConverter.getType(metadata));
			// Deserializes the inner value string into the item list.
			List<ImageViewerItem> items = ScriptNotifyConverter.getObject<List<ImageViewerItem>>(metadata);
			Assert.Equal(new[] { "http://h/1.png", "http://h/2.png" }, items.Select(i => i.OriginSource));
			Assert.Equal("http://h/page1", items[0].OriginalPage);
			Assert.Equal("http://h/t1.png", items[0].ThumbnailUrl);
			// Per this assertion, the entity-escaped "<b>Red</b> car" comes out with its entities
			// decoded and its tags removed.
			Assert.Equal("Red car", items[0].FormattedTitle);

			string click = "{\"msg\":\"click\",\"value\":\"1\"}";
			Assert.Equal(ScriptNotifyConverter.MessageType.ImgClick, ScriptNotifyConverter.getType(click));
			// The click value "1" reads as the integer 1.
			Assert.Equal(1, ScriptNotifyConverter.getObject<int>(click));
		}

		[Fact]
		public void DoubleTapZoomsWithoutOpeningPageAndATapAfterOpensItOnce()
		{
			using (var server = new Server())
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url))
			{
				OpenImage(phone, "red car", 2);
				// Zoomed in: the double tap's first tap opens no page, and a drag pans instead of swiping.
				phone.Do("gesture ImageContentGrid doubletap");
				phone.Do("gesture ImageContentGrid drag -150 0");
				// The title stays on image 2, so the drag moved nothing.
				Assert.Contains("ImageTitle (TextBlock): red car image 2\n", phone.Do("gesture ImageContentGrid completed"));
				Assert.DoesNotContain(phone.Log, l => l.StartsWith("WebBrowserTask:"));

				// A single tap after the double taps opens the image's page once.
				phone.Do("gesture ImageContentGrid doubletap");
				phone.Do("gesture ImageContentGrid tap");
				// The wait lets delayed work settle before the log is counted. Assert.Single then
				// fails on either zero or two launches.
				phone.Do("wait 500");
				Assert.Single(phone.Log, l => l.StartsWith("WebBrowserTask:"));
				TempStorage.NoExceptions(phone);
			}
		}
	}
}
