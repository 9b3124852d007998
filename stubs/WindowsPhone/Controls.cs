// Stand-in for the Windows Phone 8 platform (System.Windows.Controls), not the app.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
	public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

	public class TextChangedEventArgs : RoutedEventArgs { }

	/// <summary>Children of a panel; adding sets the child's parent.</summary>
	public class UIElementCollection : Collection<UIElement>
	{
		readonly DependencyObject owner;
		internal UIElementCollection(DependencyObject owner) { this.owner = owner; }
		protected override void InsertItem(int index, UIElement item)
		{
			base.InsertItem(index, item);
			UIElement.SetParent(item, owner);
		}
		protected override void SetItem(int index, UIElement item)
		{
			UIElement.SetParent(this[index], null);
			base.SetItem(index, item);
			UIElement.SetParent(item, owner);
		}
		protected override void RemoveItem(int index)
		{
			UIElement.SetParent(this[index], null);
			base.RemoveItem(index);
		}
		protected override void ClearItems()
		{
			foreach (var c in this)
			{
				UIElement.SetParent(c, null);
			}
			base.ClearItems();
		}
	}

	public class Panel : FrameworkElement
	{
		public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Panel), null);
		public Panel() { Children = new UIElementCollection(this); }
		public UIElementCollection Children { get; }
		public Brush Background { get => (Brush)GetValue(BackgroundProperty); set => SetValue(BackgroundProperty, value); }
		internal override IEnumerable<UIElement> VisualChildren => Children;
	}

	public class RowDefinition : DependencyObject
	{
		public GridLength Height { get; set; } = new GridLength(1, GridUnitType.Star);
	}

	public class ColumnDefinition : DependencyObject
	{
		public GridLength Width { get; set; } = new GridLength(1, GridUnitType.Star);
	}

	public class RowDefinitionCollection : Collection<RowDefinition> { }
	public class ColumnDefinitionCollection : Collection<ColumnDefinition> { }

	public class Grid : Panel
	{
		public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), null);
		public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), null);
		public RowDefinitionCollection RowDefinitions { get; } = new RowDefinitionCollection();
		public ColumnDefinitionCollection ColumnDefinitions { get; } = new ColumnDefinitionCollection();
		public static void SetRow(FrameworkElement element, int value) => element.SetValue(RowProperty, value);
		public static void SetColumn(FrameworkElement element, int value) => element.SetValue(ColumnProperty, value);
	}

	public class StackPanel : Panel { }

	public class Canvas : Panel { }

	public class Border : FrameworkElement
	{
		public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Border), null);
		UIElement child;
		public UIElement Child { get => child; set => UIElement.SetChild(ref child, value, this); }
		public Brush Background { get => (Brush)GetValue(BackgroundProperty); set => SetValue(BackgroundProperty, value); }
		internal override IEnumerable<UIElement> VisualChildren { get { if (child != null) yield return child; } }
	}

	public class TextBlock : FrameworkElement
	{
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(""));
		public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
		public TextWrapping TextWrapping { get; set; } = TextWrapping.NoWrap;
		public TextTrimming TextTrimming { get; set; }
		public TextAlignment TextAlignment { get; set; } = TextAlignment.Left;
	}

	public class Image : FrameworkElement
	{
		public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(Image), null);
		public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
		public Stretch Stretch { get; set; } = Stretch.Uniform;
		public event EventHandler<RoutedEventArgs> ImageOpened;
		static readonly Net.Http.HttpClient http = new Net.Http.HttpClient();
		int generation;	// the latest Source; older loads are dropped

		/// <summary>
		/// A new Source is loaded (http and https fetched, others read from the app's resources), then
		/// ImageOpened is raised on the UI thread. One that fails to load raises nothing (ImageFailed on
		/// the phone, which the app does not handle).
		/// </summary>
		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			Uri uri = (newValue as Media.Imaging.BitmapImage)?.UriSource;
			if (dp != SourceProperty || uri == null)
			{
				return;
			}
			int gen = ++generation;
			if (!uri.IsAbsoluteUri || (uri.Scheme != "http" && uri.Scheme != "https"))
			{
				var resource = Application.GetResourceStream(uri);
				resource?.Stream.Dispose();
				Dispatcher.BeginInvoke(() => Done(gen, resource != null));
				return;
			}
			System.Threading.Interlocked.Increment(ref Microsoft.Phone.Controls.WebBrowser.pending);
			System.Threading.Tasks.Task.Run(async () =>
			{
				bool loaded = false;
				try
				{
					if (PhoneStandIn.Device.NetworkAvailable)
					{
						using (var response = await http.GetAsync(uri))
						{
							loaded = response.IsSuccessStatusCode;
						}
					}
				}
				catch (Exception)
				{
					// Not loaded (see above).
				}
				Dispatcher.BeginInvoke(() =>
				{
					System.Threading.Interlocked.Decrement(ref Microsoft.Phone.Controls.WebBrowser.pending);
					Done(gen, loaded);
				});
			});
		}

		void Done(int gen, bool loaded)
		{
			if (gen == generation && loaded)
			{
				ImageOpened?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
			}
		}
	}

	public class Control : FrameworkElement
	{
		public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true));
		public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
		public bool IsTabStop { get; set; } = true;

		public bool Focus()
		{
			// Only IsEnabled and the control's own Visibility are checked here, and IsTabStop is
			// ignored. On the phone, Focus also returns false for a control whose IsTabStop is
			// false.
			if (!IsEnabled || Visibility != Visibility.Visible)
			{
				return false;
			}
			FocusManager.SetFocus(this);
			return true;
		}
	}

	public class UserControl : Control
	{
		UIElement content;
		public UIElement Content { get => content; set => UIElement.SetChild(ref content, value, this); }
		internal override IEnumerable<UIElement> VisualChildren { get { if (content != null) yield return content; } }
	}

	public class Page : UserControl
	{
		public NavigationService NavigationService { get; internal set; }
		protected internal virtual void OnNavigatedTo(NavigationEventArgs e) { }
		protected internal virtual void OnNavigatedFrom(NavigationEventArgs e) { }
	}

	public class ContentControl : Control
	{
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), null);
		public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
		internal override IEnumerable<UIElement> VisualChildren { get { if (Content is UIElement u) yield return u; } }

		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			if (dp == ContentProperty)
			{
				if (oldValue is UIElement o && o.ParentObject == this)
				{
					UIElement.SetParent(o, null);
				}
				UIElement.SetParent(newValue as UIElement, this);
			}
			base.OnValueChanged(dp, oldValue, newValue);
		}
	}

	public class Button : ButtonBase { }

	public class HyperlinkButton : ButtonBase { }

	public class ProgressBar : Control
	{
		public static readonly DependencyProperty IsIndeterminateProperty = DependencyProperty.Register("IsIndeterminate", typeof(bool), typeof(ProgressBar), null);
		public bool IsIndeterminate { get => (bool)GetValue(IsIndeterminateProperty); set => SetValue(IsIndeterminateProperty, value); }
	}

	public class TextBox : Control
	{
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata(""));
		public string Text { get => (string)GetValue(TextProperty) ?? ""; set => SetValue(TextProperty, value ?? ""); }
		public int SelectionStart { get; set; }
		public int SelectionLength { get; set; }
		public event TextChangedEventHandler TextChanged;

		public void Select(int start, int length)
		{
			SelectionStart = start;
			SelectionLength = length;
		}

		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			if (dp == TextProperty)
			{
				SelectionStart = Math.Min(SelectionStart, Text.Length);
				// As in Silverlight, TextChanged comes asynchronously, after the change.
				Dispatcher.BeginInvoke(() => TextChanged?.Invoke(this, new TextChangedEventArgs { OriginalSource = this }));
			}
		}

		/// <summary>Host hook: the user types text at the caret (replacing the selection).</summary>
		internal void TypeText(string s)
		{
			string t = Text;
			int start = Math.Min(SelectionStart, t.Length);
			int len = Math.Min(SelectionLength, t.Length - start);
			Text = t.Substring(0, start) + s + t.Substring(start + len);
			SelectionStart = start + s.Length;
			SelectionLength = 0;
		}

		internal override void OnKeyPressed(Key key)
		{
			if (key == Key.Back && Text.Length > 0)
			{
				if (SelectionLength == 0 && SelectionStart > 0)
				{
					SelectionStart--;
					SelectionLength = 1;
				}
				TypeText("");
			}
		}
	}

	public class ItemCollection : ObservableCollection<object> { }

	/// <summary>Shows items: from ItemsSource if set, else from Items; one container per item.</summary>
	public class ItemsControl : Control
	{
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl), null);
		public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl), null);
		NotifyCollectionChangedEventHandler sourceChanged;

		public ItemsControl()
		{
			Items = new ItemCollection();
			Items.CollectionChanged += (s, e) => { if (ItemsSource == null) OnItemsChanged(); };
			sourceChanged = (s, e) => OnItemsChanged();
		}

		public ItemCollection Items { get; }
		public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
		public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
		/// <summary>The containers, one per current item.</summary>
		internal List<FrameworkElement> Containers { get; } = new List<FrameworkElement>();
		internal override IEnumerable<UIElement> VisualChildren => Containers;

		/// <summary>The items shown now.</summary>
		internal List<object> CurrentItems()
		{
			var list = new List<object>();
			foreach (var o in (IEnumerable)ItemsSource ?? Items)
			{
				list.Add(o);
			}
			return list;
		}

		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			if (dp == ItemsSourceProperty)
			{
				if (oldValue is INotifyCollectionChanged o)
				{
					o.CollectionChanged -= sourceChanged;
				}
				if (newValue is INotifyCollectionChanged n)
				{
					n.CollectionChanged += sourceChanged;
				}
			}
			if (dp == ItemsSourceProperty || dp == ItemTemplateProperty)
			{
				OnItemsChanged();
			}
		}

		/// <summary>Rebuilds the containers: the item itself when it is an element, else a ContentPresenter with the template.</summary>
		internal virtual void OnItemsChanged()
		{
			foreach (var c in Containers)
			{
				UIElement.SetParent(c, null);
			}
			Containers.Clear();
			foreach (var item in CurrentItems())
			{
				// Every ItemsControl, ListBox included, gets a plain ContentPresenter per
				// non-element item here, and all containers are rebuilt on any change. On the
				// phone, a ListBox wraps each item in a ListBoxItem.
				FrameworkElement c = item as FrameworkElement ?? new ContentPresenter { Content = item, ContentTemplate = ItemTemplate, DataContext = item };
				Containers.Add(c);
				UIElement.SetParent(c, this);
			}
		}
	}

	/// <summary>Shows Content through ContentTemplate (the template's root becomes its child).</summary>
	public class ContentPresenter : FrameworkElement
	{
		object content;
		DataTemplate template;
		UIElement child;

		public object Content { get => content; set { content = value; Build(); } }
		public DataTemplate ContentTemplate { get => template; set { template = value; Build(); } }
		internal override IEnumerable<UIElement> VisualChildren { get { if (child != null) yield return child; } }

		void Build()
		{
			var built = content as UIElement ?? template?.LoadContent() as UIElement;
			NameScope = (built as FrameworkElement)?.NameScope;
			UIElement.SetChild(ref child, built, this);
		}
	}

	public class HeaderedItemsControl : ItemsControl
	{
		public object Header { get; set; }
	}

	public class ListBox : Selector { }

	public class Frame : ContentControl
	{
		/// <summary>Pages of the back stack, newest last.</summary>
		internal readonly List<JournalEntry> Journal = new List<JournalEntry>();

		public Frame() { NavigationService = new NavigationService(this); }

		internal NavigationService NavigationService { get; }
		public UriMapperBase UriMapper { get; set; }
		public Uri CurrentSource { get; internal set; }
		public bool CanGoBack => Journal.Count > 0;

		public event NavigatedEventHandler Navigated;
		public event NavigationFailedEventHandler NavigationFailed;

		/// <summary>Starts a navigation; it completes later on the UI dispatcher, as on the phone.</summary>
		public bool Navigate(Uri source)
		{
			// Nothing raises a Navigating event or calls OnNavigatingFrom before a navigation
			// here, so nothing can cancel it. On the phone, both come first and a handler can
			// cancel the navigation.
			Dispatcher.BeginInvoke(() => NavigateNow(source, null));
			return true;
		}

		public void GoBack()
		{
			if (!CanGoBack)
			{
				throw new InvalidOperationException("Cannot go back.");
			}
			Dispatcher.BeginInvoke(() =>
			{
				var entry = RemoveBackEntry();
				if (entry != null)
				{
					NavigateNow(entry.Source, entry);
				}
			});
		}

		public JournalEntry RemoveBackEntry()
		{
			if (Journal.Count == 0)
			{
				return null;
			}
			var entry = Journal[Journal.Count - 1];
			Journal.RemoveAt(Journal.Count - 1);
			return entry;
		}

		/// <summary>Navigated (frame), then the page's OnNavigatedTo, then Loaded. Going back (an entry taken from the journal) reuses its page when it still has one.</summary>
		void NavigateNow(Uri source, JournalEntry back)
		{
			Uri mapped = UriMapper?.MapUri(source) ?? source;
			var mode = back == null ? NavigationMode.New : NavigationMode.Back;
			var oldPage = Content as Page;
			object page;
			try
			{
				page = back?.Page ?? CreatePage(mapped);
			}
			catch (Exception ex)
			{
				var failed = new NavigationFailedEventArgs(source, ex);
				NavigationFailed?.Invoke(this, failed);
				if (!failed.Handled)
				{
					throw;
				}
				return;
			}
			if (oldPage != null)
			{
				oldPage.OnNavigatedFrom(new NavigationEventArgs(source) { NavigationMode = mode });
				if (back == null)
				{
					Journal.Add(new JournalEntry(CurrentSource, oldPage));
				}
			}
			CurrentSource = source;
			if (page is Page p)
			{
				p.NavigationService = NavigationService;
			}
			Content = page;
			var e = new NavigationEventArgs(source) { NavigationMode = mode };
			Navigated?.Invoke(this, e);
			(page as Page)?.OnNavigatedTo(e);
			Dispatcher.BeginInvoke(() => (page as FrameworkElement)?.RaiseLoaded());
		}

		/// <summary>Makes the page whose XAML (an embedded resource of the app) is at the URI's path.</summary>
		internal static object CreatePage(Uri uri)
		{
			string path = Application.ResourcePath(uri);
			var asm = Application.Current.GetType().Assembly;
			using (var s = asm.GetManifestResourceStream(path))
			{
				if (s == null)
				{
					throw new InvalidOperationException("No XAML at " + uri);
				}
				var root = System.Xml.Linq.XElement.Load(s);
				var cls = (string)root.Attribute(System.Xml.Linq.XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml"));
				var type = asm.GetType(cls, true);
				return Activator.CreateInstance(type);
			}
		}
	}
}

namespace System.Windows.Controls.Primitives
{
	public class ButtonBase : ContentControl
	{
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), null);
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), null);
		public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
		public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
		public event RoutedEventHandler Click;

		internal override void OnTapped() => OnClick();

		/// <summary>Raises Click, then runs Command when it can execute.</summary>
		void OnClick()
		{
			if (!IsEnabled)
			{
				return;
			}
			Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
			var c = Command;
			// CanExecute is only asked at the moment of the tap. On the phone, a button with a
			// Command also listens to CanExecuteChanged and turns IsEnabled off while the command
			// cannot run; this stub never does that.
			if (c != null && c.CanExecute(CommandParameter))
			{
				c.Execute(CommandParameter);
			}
		}
	}

	public class Selector : ItemsControl
	{
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), null);
		public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector), new PropertyMetadata(-1));
		bool syncing;

		public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
		public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }

		/// <summary>Keeps SelectedItem and SelectedIndex in step.</summary>
		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			if (syncing || (dp != SelectedItemProperty && dp != SelectedIndexProperty))
			{
				return;
			}
			var items = CurrentItems();
			syncing = true;
			try
			{
				if (dp == SelectedItemProperty)
				{
					SelectedIndex = items.IndexOf(newValue);
				}
				else
				{
					int i = (int)newValue;
					SelectedItem = i >= 0 && i < items.Count ? items[i] : null;
				}
			}
			finally
			{
				syncing = false;
			}
		}

		/// <summary>Items that no longer hold the selected one clear the selection, index too (also while a selection is being synced).</summary>
		internal override void OnItemsChanged()
		{
			base.OnItemsChanged();
			if (SelectedItem != null && !CurrentItems().Contains(SelectedItem))
			{
				SelectedItem = null;
				SelectedIndex = -1;
			}
		}
	}
}
