using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PhoneStandIn;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Model;
using SyneTor.ViewModel;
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
			string results = phone.Do("select lstFilters 1");
			Match link = Regex.Match(results, @"\[(\d+)\] " + Regex.Escape(query) + " " + n + "\n");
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
				string screen = OpenImage(phone, "red car", 2);
				Assert.StartsWith("page: /View/ImageViewerPage.xaml", screen);
				Assert.Contains("ImageTitle (TextBlock): red car image 2\n", screen);
				Assert.Contains("ImageOriginalPage (TextBlock): " + server.Url + "page?q=red+car&n=2&tbm=isch\n", screen);

				phone.Do("gesture ImageContentGrid drag -150 0");
				screen = phone.Do("gesture ImageContentGrid completed");
				Assert.Contains("ImageTitle (TextBlock): red car image 3\n", screen);
				Assert.Contains("ImageContent (Image): [" + server.Url + "img/3.png?q=red+car]", screen);

				phone.Do("tap ImageOriginalPage");
				Assert.Contains("WebBrowserTask: " + server.Url + "page?q=red+car&n=3&tbm=isch", phone.Log);
				phone.Do("tap Share image");
				Assert.Contains("ShareLinkTask: red car image 3 " + server.Url + "img/3.png?q=red+car", phone.Log);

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
			string metadata = "{\"msg\":\"metadata\",\"value\":\"[{\\\"u\\\":\\\"http://h/1.png\\\",\\\"t\\\":\\\"&lt;b&gt;Red&lt;/b&gt; car\\\","
				+ "\\\"ru\\\":\\\"http://h/page1\\\",\\\"tbn\\\":{\\\"ht\\\":24,\\\"wh\\\":32,\\\"url\\\":\\\"http://h/t1.png\\\"}},{\\\"u\\\":\\\"http://h/2.png\\\"}]\"}";
			Assert.Equal(ScriptNotifyConverter.MessageType.ImgMetadata, ScriptNotifyConverter.getType(metadata));
			List<ImageViewerItem> items = ScriptNotifyConverter.getObject<List<ImageViewerItem>>(metadata);
			Assert.Equal(new[] { "http://h/1.png", "http://h/2.png" }, items.Select(i => i.OriginSource));
			Assert.Equal("http://h/page1", items[0].OriginalPage);
			Assert.Equal("http://h/t1.png", items[0].ThumbnailUrl);
			Assert.Equal("Red car", items[0].FormattedTitle);

			string click = "{\"msg\":\"click\",\"value\":\"1\"}";
			Assert.Equal(ScriptNotifyConverter.MessageType.ImgClick, ScriptNotifyConverter.getType(click));
			Assert.Equal(1, ScriptNotifyConverter.getObject<int>(click));
		}

		[Fact]
		public void NeighboursStopAtFirstAndLastImage()
		{
			var items = new List<ImageViewerItem> { new ImageViewerItem(), new ImageViewerItem(), new ImageViewerItem() };
			var viewer = new ImageViewerViewModel { ImageViewerList = items };
			Assert.False(viewer.HasPrevImage());
			Assert.Null(viewer.PrevImage);
			Assert.Same(items[1], viewer.NextImage);

			viewer.CurrentIndex = 2;
			Assert.False(viewer.HasNextImage());
			Assert.Null(viewer.NextImage);
			Assert.Same(items[1], viewer.PrevImage);
			Assert.Same(items[2], viewer.CurrentImage);
		}

		[Fact]
		public void DoubleTapZoomsWithoutOpeningPageAndSecondDoubleTapRestores()
		{
			using (var server = new Server())
			using (var storage = new TempStorage())
			using (PhoneHost phone = storage.Phone(server.Url))
			{
				OpenImage(phone, "red car", 2);
				// Zoomed in: the double tap's first tap opens no page, and a drag pans instead of swiping.
				phone.Do("gesture ImageContentGrid doubletap");
				phone.Do("gesture ImageContentGrid drag -150 0");
				Assert.Contains("ImageTitle (TextBlock): red car image 2\n", phone.Do("gesture ImageContentGrid completed"));
				Assert.DoesNotContain(phone.Log, l => l.StartsWith("WebBrowserTask:"));

				// Restored: the same drag swipes to the next image.
				phone.Do("gesture ImageContentGrid doubletap");
				phone.Do("gesture ImageContentGrid drag -150 0");
				Assert.Contains("ImageTitle (TextBlock): red car image 3\n", phone.Do("gesture ImageContentGrid completed"));
				Assert.DoesNotContain(phone.Log, l => l.StartsWith("WebBrowserTask:"));

				// A single tap after the double taps opens the image's page once.
				phone.Do("gesture ImageContentGrid tap");
				phone.Do("wait 500");
				Assert.Single(phone.Log, l => l.StartsWith("WebBrowserTask:"));
				TempStorage.NoExceptions(phone);
			}
		}
	}
}
