// Stand-in for the Windows Phone 8 platform (System.Windows), not the app.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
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
		public PropertyMetadata(PropertyChangedCallback propertyChangedCallback) : this(null, propertyChangedCallback) { }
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
		public static readonly object UnsetValue = new object();
		DependencyProperty() { }
		public string Name { get; private set; }
		public Type PropertyType { get; private set; }
		public Type OwnerType { get; private set; }
		internal PropertyMetadata Metadata { get; private set; }
		internal bool IsAttached { get; private set; }

		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
		{
			var meta = typeMetadata ?? new PropertyMetadata(null);
			if (meta.DefaultValue == null && propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null)
			{
				meta.DefaultValue = Activator.CreateInstance(propertyType);
			}
			return new DependencyProperty { Name = name, PropertyType = propertyType, OwnerType = ownerType, Metadata = meta };
		}
		public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
		{
			var dp = Register(name, propertyType, ownerType, defaultMetadata);
			dp.IsAttached = true;
			return dp;
		}
		public override string ToString() => OwnerType.Name + "." + Name;
	}

	public sealed class DependencyPropertyChangedEventArgs
	{
		internal DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
		{
			Property = property;
			OldValue = oldValue;
			NewValue = newValue;
		}
		public DependencyProperty Property { get; }
		public object OldValue { get; }
		public object NewValue { get; }
	}

	/// <summary>Keeps property values in a dictionary and fires the metadata callbacks on change.</summary>
	public class DependencyObject
	{
		readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
		/// <summary>Raised after any stored value changes (bindings listen here).</summary>
		internal event Action<DependencyObject, DependencyPropertyChangedEventArgs> ValueChanged;

		public Dispatcher Dispatcher => Dispatcher.Current;
		public bool CheckAccess() => Dispatcher.CheckAccess();

		public object GetValue(DependencyProperty dp)
		{
			object v;
			return values.TryGetValue(dp, out v) ? v : GetDefault(dp);
		}
		internal bool HasLocalValue(DependencyProperty dp) => values.ContainsKey(dp);
		internal virtual object GetDefault(DependencyProperty dp) => dp.Metadata.DefaultValue;

		public object ReadLocalValue(DependencyProperty dp)
		{
			object v;
			return values.TryGetValue(dp, out v) ? v : DependencyProperty.UnsetValue;
		}

		public void SetValue(DependencyProperty dp, object value)
		{
			object old = GetValue(dp);
			values[dp] = value;
			if (!Equals(old, value))
			{
				OnValueChanged(dp, old, value);
			}
		}

		public void ClearValue(DependencyProperty dp)
		{
			object old = GetValue(dp);
			values.Remove(dp);
			object now = GetValue(dp);
			if (!Equals(old, now))
			{
				OnValueChanged(dp, old, now);
			}
		}

		internal virtual void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			var e = new DependencyPropertyChangedEventArgs(dp, oldValue, newValue);
			dp.Metadata.PropertyChangedCallback?.Invoke(this, e);
			ValueChanged?.Invoke(this, e);
		}
	}

	public class RoutedEventArgs : EventArgs
	{
		public object OriginalSource { get; internal set; }
	}

	public class SizeChangedEventArgs : RoutedEventArgs
	{
		public Size NewSize { get; internal set; }
		public Size PreviousSize { get; internal set; }
	}

	public enum Visibility { Visible, Collapsed }
	public enum HorizontalAlignment { Left, Center, Right, Stretch }
	public enum VerticalAlignment { Top, Center, Bottom, Stretch }
	public enum GridUnitType { Auto, Pixel, Star }
	public enum TextWrapping { Wrap = 1, NoWrap = 2 }
	public enum TextTrimming { None, WordEllipsis }
	public enum TextAlignment { Center, Left, Right, Justify }
	public enum MessageBoxButton { OK, OKCancel }
	public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

	public struct Point
	{
		public Point(double x, double y) { X = x; Y = y; }
		public double X { get; set; }
		public double Y { get; set; }
		public override string ToString() => X + "," + Y;
	}

	public struct Size
	{
		public Size(double width, double height) { Width = width; Height = height; }
		public double Width { get; set; }
		public double Height { get; set; }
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
		public override string ToString() => Left + "," + Top + "," + Right + "," + Bottom;
	}

	public struct CornerRadius
	{
		public CornerRadius(double uniformRadius) : this(uniformRadius, uniformRadius, uniformRadius, uniformRadius) { }
		public CornerRadius(double topLeft, double topRight, double bottomRight, double bottomLeft)
		{
			TopLeft = topLeft; TopRight = topRight; BottomRight = bottomRight; BottomLeft = bottomLeft;
		}
		public double TopLeft { get; set; }
		public double TopRight { get; set; }
		public double BottomRight { get; set; }
		public double BottomLeft { get; set; }
	}

	public struct GridLength
	{
		public GridLength(double pixels) : this(pixels, GridUnitType.Pixel) { }
		public GridLength(double value, GridUnitType type) { Value = value; GridUnitType = type; }
		public static GridLength Auto => new GridLength(1, GridUnitType.Auto);
		public double Value { get; }
		public GridUnitType GridUnitType { get; }
		public bool IsAuto => GridUnitType == GridUnitType.Auto;
		public bool IsStar => GridUnitType == GridUnitType.Star;
		public override string ToString() => IsAuto ? "Auto" : IsStar ? Value + "*" : Value.ToString();
	}

	public struct Duration
	{
		public Duration(TimeSpan timeSpan) { TimeSpan = timeSpan; HasTimeSpan = true; }
		public static Duration Automatic => new Duration();
		public TimeSpan TimeSpan { get; }
		public bool HasTimeSpan { get; }
		public static implicit operator Duration(TimeSpan timeSpan) => new Duration(timeSpan);
	}

	public sealed class PropertyPath
	{
		public PropertyPath(string path) { Path = path; }
		public string Path { get; }
	}

	public class Style
	{
		public Style() { Setters = new List<Setter>(); }
		public Style(Type targetType) : this() { TargetType = targetType; }
		public Type TargetType { get; set; }
		public Style BasedOn { get; set; }
		public IList<Setter> Setters { get; }
	}

	public class Setter
	{
		public DependencyProperty Property { get; set; }
		public object Value { get; set; }
	}

	public class DataTemplate
	{
		/// <summary>Builds the template's content; the XAML loader supplies it.</summary>
		internal Func<DependencyObject> Factory;
		public DependencyObject LoadContent() => Factory?.Invoke();
	}

	public class ResourceDictionary : IEnumerable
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
		public int Count => items.Count;
		public void Add(object key, object value) => items.Add(key, value);
		public bool Contains(object key) => items.ContainsKey(key);
		public bool Remove(object key) => items.Remove(key);
		internal IEnumerable<object> Values => items.Values;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class UIElement : DependencyObject
	{
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), null);
		public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
		public static readonly DependencyProperty IsHitTestVisibleProperty = DependencyProperty.Register("IsHitTestVisible", typeof(bool), typeof(UIElement), new PropertyMetadata(true));
		public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), null);

		public Visibility Visibility { get => (Visibility)GetValue(VisibilityProperty); set => SetValue(VisibilityProperty, value); }
		public double Opacity { get => (double)GetValue(OpacityProperty); set => SetValue(OpacityProperty, value); }
		public bool IsHitTestVisible { get => (bool)GetValue(IsHitTestVisibleProperty); set => SetValue(IsHitTestVisibleProperty, value); }
		public Transform RenderTransform { get => (Transform)GetValue(RenderTransformProperty); set => SetValue(RenderTransformProperty, value); }
		public Point RenderTransformOrigin { get; set; }
		public Geometry Clip { get; set; }

		public event EventHandler<GestureEventArgs> Tap;
		public event EventHandler<GestureEventArgs> DoubleTap;
		public event EventHandler<GestureEventArgs> Hold;
		public event MouseButtonEventHandler MouseLeftButtonDown;
		public event MouseButtonEventHandler MouseLeftButtonUp;
		public event RoutedEventHandler GotFocus;
		public event RoutedEventHandler LostFocus;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event EventHandler<ManipulationStartedEventArgs> ManipulationStarted;
		public event EventHandler<ManipulationDeltaEventArgs> ManipulationDelta;
		public event EventHandler<ManipulationCompletedEventArgs> ManipulationCompleted;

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
			foreach (var u in SelfAndAncestors())
			{
				u.MouseLeftButtonDown?.Invoke(u, down);
				if (down.Handled)
				{
					break;
				}
			}
			var up = new MouseButtonEventArgs { OriginalSource = this };
			foreach (var u in SelfAndAncestors())
			{
				u.MouseLeftButtonUp?.Invoke(u, up);
				if (up.Handled)
				{
					break;
				}
			}
			var tap = new GestureEventArgs { OriginalSource = this };
			foreach (var u in SelfAndAncestors())
			{
				u.Tap?.Invoke(u, tap);
				if (tap.Handled)
				{
					break;
				}
			}
			OnTapped();
		}
		internal virtual void OnTapped() { }

		internal void RaiseDoubleTap() => DoubleTap?.Invoke(this, new GestureEventArgs { OriginalSource = this });

		/// <summary>Host hook: a key pressed and released on this element, bubbling.</summary>
		internal void RaiseKey(Key key)
		{
			var down = new KeyEventArgs(key) { OriginalSource = this };
			foreach (var u in SelfAndAncestors())
			{
				u.KeyDown?.Invoke(u, down);
				if (down.Handled)
				{
					break;
				}
			}
			OnKeyPressed(key);
			var up = new KeyEventArgs(key) { OriginalSource = this };
			foreach (var u in SelfAndAncestors())
			{
				u.KeyUp?.Invoke(u, up);
				if (up.Handled)
				{
					break;
				}
			}
		}
		internal virtual void OnKeyPressed(Key key) { }

		internal void RaiseManipulationDelta(ManipulationDeltaEventArgs e) => ManipulationDelta?.Invoke(this, e);
		internal void RaiseGotFocus() => GotFocus?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
		internal void RaiseLostFocus() => LostFocus?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
	}

	public class FrameworkElement : UIElement
	{
		public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), null);
		public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
		public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
		public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), null);
		public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch));
		public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch));
		public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(FrameworkElement), null);
		public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(FrameworkElement), null);

		ResourceDictionary resources;
		internal double actualWidth, actualHeight;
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
		public double Width { get => (double)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
		public double Height { get => (double)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }
		public double ActualWidth => double.IsNaN(Width) ? actualWidth : Width;
		public double ActualHeight => double.IsNaN(Height) ? actualHeight : Height;
		public double MinWidth { get; set; }
		public double MinHeight { get; set; }
		public double MaxWidth { get; set; } = double.PositiveInfinity;
		public double MaxHeight { get; set; } = double.PositiveInfinity;
		public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }
		public HorizontalAlignment HorizontalAlignment { get => (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); set => SetValue(HorizontalAlignmentProperty, value); }
		public VerticalAlignment VerticalAlignment { get => (VerticalAlignment)GetValue(VerticalAlignmentProperty); set => SetValue(VerticalAlignmentProperty, value); }
		public Style Style { get => (Style)GetValue(StyleProperty); set => SetValue(StyleProperty, value); }
		public object Tag { get => GetValue(TagProperty); set => SetValue(TagProperty, value); }
		public ResourceDictionary Resources { get => resources ??= new ResourceDictionary(); set => resources = value; }

		public event RoutedEventHandler Loaded;
		public event RoutedEventHandler Unloaded;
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

		/// <summary>Host hook: raises Loaded on this element and its children.</summary>
		internal void RaiseLoaded()
		{
			Loaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
			foreach (var c in VisualChildren)
			{
				(c as FrameworkElement)?.RaiseLoaded();
			}
		}
		internal void RaiseUnloaded() => Unloaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this });

		/// <summary>Host hook: gives the element a size, raising SizeChanged and LayoutUpdated.</summary>
		internal void SetActualSize(double width, double height)
		{
			var old = new Size(ActualWidth, ActualHeight);
			actualWidth = width;
			actualHeight = height;
			SizeChanged?.Invoke(this, new SizeChangedEventArgs { OriginalSource = this, PreviousSize = old, NewSize = new Size(ActualWidth, ActualHeight) });
			LayoutUpdated?.Invoke(this, EventArgs.Empty);
		}
		internal void RaiseLayoutUpdated() => LayoutUpdated?.Invoke(this, EventArgs.Empty);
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
		ResourceDictionary resources = new ResourceDictionary();

		public Application()
		{
			Current = this;
			Host = new SilverlightHost();
			ApplicationLifetimeObjects = new List<object>();
		}

		public static Application Current { get; private set; }
		public ResourceDictionary Resources { get => resources; set => resources = value; }
		public SilverlightHost Host { get; }
		public UIElement RootVisual { get; set; }
		public IList ApplicationLifetimeObjects { get; }

		public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
		public event EventHandler Startup;
		public event EventHandler Exit;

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
			return s == null ? null : new StreamResourceInfo(s, null);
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
