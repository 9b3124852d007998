// Stand-in for the Windows Phone 8 platform (System.Windows), not the app.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
	public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);
	public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
	public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

	public class PropertyMetadata
	{
		public PropertyMetadata(object defaultValue) : this(defaultValue, null) { }
		public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
		{
			DefaultValue = defaultValue;
			PropertyChangedCallback = propertyChangedCallback;
		}
		public object DefaultValue { get; internal set; }
		public PropertyChangedCallback PropertyChangedCallback { get; }
	}

	public sealed class DependencyProperty
	{
		DependencyProperty() { }
		public string Name { get; private set; }
		public Type PropertyType { get; private set; }
		internal PropertyMetadata Metadata { get; private set; }

		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
		{
			var meta = typeMetadata ?? new PropertyMetadata(null);
			if (meta.DefaultValue == null && propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null)
			{
				meta.DefaultValue = Activator.CreateInstance(propertyType);
			}
			return new DependencyProperty { Name = name, PropertyType = propertyType, Metadata = meta };
		}
		public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata) => Register(name, propertyType, ownerType, defaultMetadata);
	}

	public sealed class DependencyPropertyChangedEventArgs
	{
		internal DependencyPropertyChangedEventArgs(DependencyProperty property, object newValue)
		{
			Property = property;
			NewValue = newValue;
		}
		public DependencyProperty Property { get; }
		public object NewValue { get; }
	}

	/// <summary>Keeps property values in a dictionary and fires the metadata callbacks on change.</summary>
	public class DependencyObject
	{
		readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
		/// <summary>Raised after any stored value changes (bindings listen here).</summary>
		internal event Action<DependencyObject, DependencyPropertyChangedEventArgs> ValueChanged;

		public Dispatcher Dispatcher => Dispatcher.Current;

		public object GetValue(DependencyProperty dp)
		{
			object v;
			return values.TryGetValue(dp, out v) ? v : dp.Metadata.DefaultValue;
		}
		internal bool HasLocalValue(DependencyProperty dp) => values.ContainsKey(dp);

		public void SetValue(DependencyProperty dp, object value)
		{
			object old = GetValue(dp);
			values[dp] = value;
			if (!Equals(old, value))
			{
				OnValueChanged(dp, old, value);
			}
		}

		internal virtual void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			var e = new DependencyPropertyChangedEventArgs(dp, newValue);
			dp.Metadata.PropertyChangedCallback?.Invoke(this, e);
			ValueChanged?.Invoke(this, e);
		}
	}

	public class RoutedEventArgs : EventArgs
	{
		public object OriginalSource { get; internal set; }
	}

	public class SizeChangedEventArgs : RoutedEventArgs { }

	public enum Visibility { Visible, Collapsed }
	public enum HorizontalAlignment { Left, Center, Right, Stretch }
	public enum VerticalAlignment { Top, Center, Bottom, Stretch }
	public enum GridUnitType { Auto, Pixel, Star }
	public enum TextWrapping { Wrap = 1, NoWrap = 2 }
	public enum TextTrimming { None, WordEllipsis }
	public enum TextAlignment { Center, Left, Right, Justify }
	public enum MessageBoxButton { OK, OKCancel }
	public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2 }

	public struct Point
	{
		public Point(double x, double y) { X = x; Y = y; }
		public double X { get; set; }
		public double Y { get; set; }
	}

	public struct Rect
	{
		public Rect(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
	}

	public struct Thickness
	{
		public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }
		public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public double Left { get; set; }
		public double Top { get; set; }
		public double Right { get; set; }
		public double Bottom { get; set; }
	}

	public struct GridLength
	{
		public GridLength(double pixels) : this(pixels, GridUnitType.Pixel) { }
		public GridLength(double value, GridUnitType type) { Value = value; GridUnitType = type; }
		public static GridLength Auto => new GridLength(1, GridUnitType.Auto);
		public double Value { get; }
		public GridUnitType GridUnitType { get; }
	}

	public struct Duration
	{
		public Duration(TimeSpan timeSpan) { TimeSpan = timeSpan; }
		public TimeSpan TimeSpan { get; }
	}

	public sealed class PropertyPath
	{
		public PropertyPath(string path) { Path = path; }
		public string Path { get; }
	}

	/// <summary>A theme style; it sets nothing, as nothing is drawn.</summary>
	public class Style { }

	public class DataTemplate
	{
		/// <summary>Builds the template's content; the XAML loader supplies it.</summary>
		internal Func<DependencyObject> Factory;
		public DependencyObject LoadContent() => Factory?.Invoke();
	}

	public class ResourceDictionary
	{
		readonly Dictionary<object, object> items = new Dictionary<object, object>();
		public object this[object key]
		{
			get
			{
				object v;
				return items.TryGetValue(key, out v) ? v : null;
			}
			set { items[key] = value; }
		}
		public void Add(object key, object value) => items.Add(key, value);
		public bool Contains(object key) => items.ContainsKey(key);
	}

	public class UIElement : DependencyObject
	{
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), null);
		public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
		public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), null);

		public Visibility Visibility { get => (Visibility)GetValue(VisibilityProperty); set => SetValue(VisibilityProperty, value); }
		public double Opacity { get => (double)GetValue(OpacityProperty); set => SetValue(OpacityProperty, value); }
		public Transform RenderTransform { get => (Transform)GetValue(RenderTransformProperty); set => SetValue(RenderTransformProperty, value); }
		public Point RenderTransformOrigin { get; set; }
		public Geometry Clip { get; set; }

		public event EventHandler<GestureEventArgs> Tap;
		public event MouseButtonEventHandler MouseLeftButtonDown;
		public event RoutedEventHandler GotFocus;
		public event RoutedEventHandler LostFocus;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event EventHandler<ManipulationDeltaEventArgs> ManipulationDelta;

		/// <summary>The element's logical/visual parent (set by panels, content and borders).</summary>
		internal DependencyObject ParentObject;
		/// <summary>Children for VisualTreeHelper, Loaded and name lookup.</summary>
		internal virtual IEnumerable<UIElement> VisualChildren { get { yield break; } }

		/// <summary>
		/// Puts a child under a parent, refreshing its inherited bindings, or takes it out with null:
		/// then it keeps the values it shows (a page left for another keeps its text boxes and lists).
		/// </summary>
		internal static void SetParent(UIElement child, DependencyObject parent)
		{
			if (child == null)
			{
				return;
			}
			child.ParentObject = parent;
			if (parent != null)
			{
				(child as FrameworkElement)?.RefreshBindings();
			}
		}

		/// <summary>Puts value in a single-child slot of parent (a border's child, a user control's content), taking out the one there.</summary>
		internal static void SetChild(ref UIElement slot, UIElement value, DependencyObject parent)
		{
			SetParent(slot, null);
			slot = value;
			SetParent(value, parent);
		}

		internal IEnumerable<UIElement> SelfAndAncestors()
		{
			for (DependencyObject d = this; d != null; d = (d as UIElement)?.ParentObject)
			{
				if (d is UIElement u)
				{
					yield return u;
				}
			}
		}

		/// <summary>Host hook: a tap on this element, bubbling to its ancestors; then a Click if it is a button.</summary>
		internal void RaiseTap()
		{
			var down = new MouseButtonEventArgs { OriginalSource = this };
			Bubble(u => u.MouseLeftButtonDown?.Invoke(u, down));
			var tap = new GestureEventArgs { OriginalSource = this };
			Bubble(u => u.Tap?.Invoke(u, tap));
			OnTapped();
		}
		internal virtual void OnTapped() { }

		/// <summary>Host hook: a key pressed and released on this element, bubbling.</summary>
		internal void RaiseKey(Key key)
		{
			var down = new KeyEventArgs(key) { OriginalSource = this };
			Bubble(u => u.KeyDown?.Invoke(u, down));
			OnKeyPressed(key);
			var up = new KeyEventArgs(key) { OriginalSource = this };
			Bubble(u => u.KeyUp?.Invoke(u, up));
		}
		internal virtual void OnKeyPressed(Key key) { }

		/// <summary>Host hook: one step of a finger's drag by (dx, dy) on this element, bubbling.</summary>
		internal void RaiseManipulationDelta(double dx, double dy)
		{
			var e = new ManipulationDeltaEventArgs(new ManipulationDelta(new Point(dx, dy), new Point(0, 0))) { OriginalSource = this };
			Bubble(u => u.ManipulationDelta?.Invoke(u, e));
		}

		/// <summary>Raises a routed event on this element, then on each ancestor (the app marks none handled).</summary>
		void Bubble(Action<UIElement> raise)
		{
			foreach (var u in SelfAndAncestors())
			{
				raise(u);
			}
		}

		internal void RaiseGotFocus() => GotFocus?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
		internal void RaiseLostFocus() => LostFocus?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
	}

	public class FrameworkElement : UIElement
	{
		public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), null);
		public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
		public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), null);
		public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch));
		public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch));
		public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(FrameworkElement), null);

		ResourceDictionary resources;
		/// <summary>Names registered by the XAML loader for FindName (set on the root of a loaded XAML).</summary>
		internal Dictionary<string, object> NameScope;
		internal readonly Dictionary<DependencyProperty, Binding> Bindings = new Dictionary<DependencyProperty, Binding>();

		public string Name { get; set; }
		public DependencyObject Parent => ParentObject;
		public object DataContext
		{
			get => HasLocalValue(DataContextProperty) ? GetValue(DataContextProperty) : (ParentObject as FrameworkElement)?.DataContext;
			set => SetValue(DataContextProperty, value);
		}
		public double Height { get => (double)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }
		/// <summary>No layout: the height set (else 0) and no width.</summary>
		public double ActualWidth => 0;
		public double ActualHeight => double.IsNaN(Height) ? 0 : Height;
		public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }
		public HorizontalAlignment HorizontalAlignment { get => (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); set => SetValue(HorizontalAlignmentProperty, value); }
		public VerticalAlignment VerticalAlignment { get => (VerticalAlignment)GetValue(VerticalAlignmentProperty); set => SetValue(VerticalAlignmentProperty, value); }
		public Style Style { get => (Style)GetValue(StyleProperty); set => SetValue(StyleProperty, value); }
		public ResourceDictionary Resources { get => resources ??= new ResourceDictionary(); set => resources = value; }

		public event RoutedEventHandler Loaded;
		public event SizeChangedEventHandler SizeChanged;
		public event EventHandler LayoutUpdated;

		/// <summary>Finds a named object in the nearest XAML name scope of this element or its ancestors.</summary>
		public object FindName(string name)
		{
			foreach (var u in SelfAndAncestors())
			{
				object found;
				if (u is FrameworkElement fe && fe.NameScope != null && fe.NameScope.TryGetValue(name, out found))
				{
					return found;
				}
			}
			return null;
		}

		public void SetBinding(DependencyProperty dp, Binding binding)
		{
			Bindings[dp] = binding;
			binding.Attach(this, dp);
		}

		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			if (dp == DataContextProperty)
			{
				RefreshBindings();
			}
		}

		/// <summary>Re-reads the bindings that follow the DataContext, here and in children that inherit it.</summary>
		internal void RefreshBindings()
		{
			foreach (var b in new List<Binding>(Bindings.Values))
			{
				b.RefreshIfInherited();
			}
			foreach (var c in VisualChildren)
			{
				if (c is FrameworkElement fe && !fe.HasLocalValue(DataContextProperty))
				{
					fe.RefreshBindings();
				}
			}
		}

		/// <summary>Raised by an element whose layout changed (a web view that shows a page); nothing else is laid out.</summary>
		internal void RaiseLayoutUpdated() => LayoutUpdated?.Invoke(this, EventArgs.Empty);

		/// <summary>Host hook: raises Loaded on this element and its children.</summary>
		internal void RaiseLoaded()
		{
			Loaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
			foreach (var c in VisualChildren)
			{
				(c as FrameworkElement)?.RaiseLoaded();
			}
		}
	}

	public class ApplicationUnhandledExceptionEventArgs : EventArgs
	{
		public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
		{
			ExceptionObject = ex;
			Handled = handled;
		}
		public Exception ExceptionObject { get; set; }
		public bool Handled { get; set; }
	}

	public class Application
	{
		public Application()
		{
			Current = this;
			Host = new SilverlightHost();
			ApplicationLifetimeObjects = new List<object>();
		}

		public static Application Current { get; private set; }
		public ResourceDictionary Resources { get; } = new ResourceDictionary();
		public SilverlightHost Host { get; }
		public UIElement RootVisual { get; set; }
		public IList ApplicationLifetimeObjects { get; }

		public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

		/// <summary>Gives an exception that escaped a UI callback to the app; true when the app handled it.</summary>
		internal bool RaiseUnhandledException(Exception ex)
		{
			var e = new ApplicationUnhandledExceptionEventArgs(ex, false);
			UnhandledException?.Invoke(this, e);
			return e.Handled;
		}

		/// <summary>Fills the component from its XAML (the app's embedded resource).</summary>
		public static void LoadComponent(object component, Uri resourceLocator) => XamlLoader.Load(component, resourceLocator);

		/// <summary>Serves an embedded resource of the app assembly by pack URI.</summary>
		public static StreamResourceInfo GetResourceStream(Uri uriResource)
		{
			string path = ResourcePath(uriResource);
			Stream s = Current?.GetType().Assembly.GetManifestResourceStream(path);
			return s == null ? null : new StreamResourceInfo(s);
		}

		/// <summary>"/App;component/a/b.xaml" or "/a/b.xaml" -> "a/b.xaml".</summary>
		internal static string ResourcePath(Uri uri)
		{
			string s = uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString;
			int q = s.IndexOf('?');
			if (q >= 0)
			{
				s = s.Substring(0, q);
			}
			int c = s.IndexOf(";component/", StringComparison.Ordinal);
			if (c >= 0)
			{
				s = s.Substring(c + ";component/".Length);
			}
			return Uri.UnescapeDataString(s.TrimStart('/'));
		}
	}

	public class Deployment : DependencyObject
	{
		static readonly Deployment current = new Deployment();
		public static Deployment Current => current;
	}

	public static class MessageBox
	{
		public static MessageBoxResult Show(string messageBoxText) => Show(messageBoxText, "", MessageBoxButton.OK);

		/// <summary>Reports the box to the host and answers with the host's next queued answer (OK when none).</summary>
		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
		{
			PhoneStandIn.Device.Report("MessageBox: " + (string.IsNullOrEmpty(caption) ? "" : caption + ": ") + messageBoxText);
			string answer = null;
			lock (PhoneStandIn.Device.MessageBoxAnswers)
			{
				if (PhoneStandIn.Device.MessageBoxAnswers.Count > 0)
				{
					answer = PhoneStandIn.Device.MessageBoxAnswers.Dequeue();
				}
			}
			MessageBoxResult r;
			if (answer == null || !Enum.TryParse(answer, true, out r) || (button == MessageBoxButton.OK && r != MessageBoxResult.OK))
			{
				r = MessageBoxResult.OK;
			}
			return r;
		}
	}
}

namespace System.Windows.Ink
{
	// Only imported by the app; a namespace needs a type to exist in the assembly.
	internal static class NamespaceMarker { }
}
