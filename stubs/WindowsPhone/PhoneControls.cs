// Stand-in for the Windows Phone 8 platform (Microsoft.Phone.Controls and its toolkit types), not the app.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
	[Flags]
	public enum PageOrientation
	{
		None = 0, Portrait = 1, Landscape = 2, PortraitUp = 5, PortraitDown = 9, LandscapeLeft = 18, LandscapeRight = 34
	}

	public enum SupportedPageOrientation { Portrait = 1, Landscape = 2, PortraitOrLandscape = 3 }

	public class OrientationChangedEventArgs : EventArgs
	{
		public OrientationChangedEventArgs(PageOrientation orientation) { Orientation = orientation; }
		public PageOrientation Orientation { get; }
	}

	public class PhoneApplicationPage : Page
	{
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(PageOrientation), typeof(PhoneApplicationPage), new PropertyMetadata(PageOrientation.PortraitUp));
		public SupportedPageOrientation SupportedOrientations { get; set; } = SupportedPageOrientation.Portrait;
		public PageOrientation Orientation { get => (PageOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
		public IApplicationBar ApplicationBar { get; set; }
		public event EventHandler<OrientationChangedEventArgs> OrientationChanged;

		protected virtual void OnOrientationChanged(OrientationChangedEventArgs e) => OrientationChanged?.Invoke(this, e);

		protected virtual void OnBackKeyPress(CancelEventArgs e) { }

		/// <summary>Host hook: the phone turns; a page that supports it follows.</summary>
		internal void ChangeOrientation(PageOrientation orientation)
		{
			bool landscape = (orientation & PageOrientation.Landscape) != 0;
			if (landscape ? SupportedOrientations == SupportedPageOrientation.Portrait : SupportedOrientations == SupportedPageOrientation.Landscape)
			{
				return;
			}
			Orientation = orientation;
			OnOrientationChanged(new OrientationChangedEventArgs(orientation));
		}

		/// <summary>Gives the Back key to the page; true when the page cancelled it.</summary>
		internal bool RaiseBackKeyPress()
		{
			var e = new CancelEventArgs();
			OnBackKeyPress(e);
			return e.Cancel;
		}
	}

	public class PhoneApplicationFrame : Frame
	{
		/// <summary>As on the phone: a TransformGroup whose first child, a TranslateTransform, moves the frame up while the keyboard is open.</summary>
		public PhoneApplicationFrame() { RenderTransform = new System.Windows.Media.TransformGroup { Children = { new System.Windows.Media.TranslateTransform() } }; }

		/// <summary>Host hook: the Back key. True when the app handled it (page cancelled or went back); false means the app closes.</summary>
		internal bool PressBack()
		{
			if ((Content as PhoneApplicationPage)?.RaiseBackKeyPress() == true)
			{
				return true;
			}
			if (!CanGoBack)
			{
				return false;
			}
			GoBack();
			return true;
		}
	}

	// Toolkit.

	public class ToggleSwitch : ContentControl
	{
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleSwitch), new PropertyMetadata(false));
		public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ToggleSwitch), null);
		public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

		/// <summary>A tap flips the switch.</summary>
		internal override void OnTapped()
		{
			if (IsEnabled)
			{
				// Only IsChecked changes here. The toolkit's ToggleSwitch also raises Checked,
				// Unchecked and Click, events this stub does not have.
				IsChecked = IsChecked != true;
			}
		}
	}

	public class ContextMenu : ItemsControl
	{
		public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(ContextMenu), null);
		public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

		/// <summary>Menus open now, for the host to show and to tap their items.</summary>
		internal static readonly List<ContextMenu> Open = new List<ContextMenu>();

		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			if (dp == IsOpenProperty)
			{
				if ((bool)newValue)
				{
					Open.Add(this);
				}
				else
				{
					Open.Remove(this);
				}
			}
		}
	}

	public class MenuItem : HeaderedItemsControl
	{
		public event RoutedEventHandler Click;

		/// <summary>A tap raises Click and closes the menu it is in.</summary>
		internal override void OnTapped()
		{
			if (!IsEnabled)
			{
				return;
			}
			Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
			if (Parent is ContextMenu menu)
			{
				menu.IsOpen = false;
			}
		}
	}

	/// <summary>The host's gestures name no point: every finger is at the element's origin.</summary>
	public class GestureEventArgs : EventArgs
	{
		public Point GetPosition(UIElement relativeTo) => new Point();
	}

	public class DragDeltaGestureEventArgs : GestureEventArgs
	{
		public double HorizontalChange { get; internal set; }
		public double VerticalChange { get; internal set; }
	}

	public class MultiTouchGestureEventArgs : GestureEventArgs
	{
		/// <summary>
		/// The index is ignored as well, so every finger of a pinch reports (0, 0). The toolkit
		/// instead gives the position of the finger at that index.
		/// </summary>
		public Point GetPosition(UIElement relativeTo, int index) => new Point();
	}

	public class PinchStartedGestureEventArgs : MultiTouchGestureEventArgs { }

	public class PinchGestureEventArgs : MultiTouchGestureEventArgs
	{
		public double DistanceRatio { get; internal set; } = 1;
	}

	/// <summary>Toolkit gestures on an element; the host raises them.</summary>
	public class GestureListener : DependencyObject
	{
		public event EventHandler<GestureEventArgs> Tap;
		public event EventHandler<GestureEventArgs> DoubleTap;
		public event EventHandler<GestureEventArgs> GestureCompleted;
		public event EventHandler<DragDeltaGestureEventArgs> DragDelta;
		public event EventHandler<PinchStartedGestureEventArgs> PinchStarted;
		public event EventHandler<PinchGestureEventArgs> PinchDelta;
		public event EventHandler<PinchGestureEventArgs> PinchCompleted;

		internal void RaiseTap(object source) => Tap?.Invoke(source, new GestureEventArgs());
		internal void RaiseDoubleTap(object source) => DoubleTap?.Invoke(source, new GestureEventArgs());
		internal void RaiseGestureCompleted(object source) => GestureCompleted?.Invoke(source, new GestureEventArgs());
		internal void RaiseDragDelta(object source, double dx, double dy) => DragDelta?.Invoke(source, new DragDeltaGestureEventArgs { HorizontalChange = dx, VerticalChange = dy });
		/// <summary>
		/// A whole pinch happens in one call: one PinchDelta and the PinchCompleted both carry the
		/// final ratio. The toolkit raises a PinchDelta for each finger movement.
		/// </summary>
		internal void RaisePinch(object source, double ratio)
		{
			PinchStarted?.Invoke(source, new PinchStartedGestureEventArgs());
			PinchDelta?.Invoke(source, new PinchGestureEventArgs { DistanceRatio = ratio });
			PinchCompleted?.Invoke(source, new PinchGestureEventArgs { DistanceRatio = ratio });
		}
	}

	public static class GestureService
	{
		public static readonly DependencyProperty GestureListenerProperty = DependencyProperty.RegisterAttached("GestureListener", typeof(GestureListener), typeof(GestureService), null);

		/// <summary>The element's listener, made on first use as in the toolkit.</summary>
		public static GestureListener GetGestureListener(DependencyObject obj)
		{
			var l = (GestureListener)obj.GetValue(GestureListenerProperty);
			if (l == null)
			{
				l = new GestureListener();
				obj.SetValue(GestureListenerProperty, l);
			}
			return l;
		}
		public static void SetGestureListener(DependencyObject obj, GestureListener value) => obj.SetValue(GestureListenerProperty, value);
	}

	public interface ITransition
	{
		event EventHandler Completed;
		void Begin();
		void Stop();
	}

	public enum SlideTransitionMode
	{
		SlideUpFadeIn, SlideUpFadeOut, SlideDownFadeIn, SlideDownFadeOut, SlideLeftFadeIn, SlideLeftFadeOut, SlideRightFadeIn, SlideRightFadeOut
	}

	public class SlideTransition
	{
		public SlideTransitionMode Mode { get; set; }
		public ITransition GetTransition(UIElement element) => new Transition();

		/// <summary>No timing: Begin queues Completed on the UI dispatcher.</summary>
		sealed class Transition : ITransition
		{
			readonly System.Windows.Media.Animation.Storyboard board = new System.Windows.Media.Animation.Storyboard();
			public event EventHandler Completed { add => board.Completed += value; remove => board.Completed -= value; }
			public void Begin() => board.Begin();
			public void Stop() => board.Stop();
		}
	}
}

namespace Microsoft.Phone.Storage
{
	internal static class NamespaceMarker { }
}

namespace Microsoft.Phone.UserData
{
	internal static class NamespaceMarker { }
}
