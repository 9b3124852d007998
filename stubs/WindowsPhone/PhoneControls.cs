// Stand-in for the Windows Phone 8 platform (Microsoft.Phone.Controls and its toolkit types), not the app.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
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
		public IDictionary<string, object> State { get; } = new Dictionary<string, object>();
		public event EventHandler<OrientationChangedEventArgs> OrientationChanged;
		public event EventHandler<CancelEventArgs> BackKeyPress;

		protected virtual void OnOrientationChanged(OrientationChangedEventArgs e) => OrientationChanged?.Invoke(this, e);

		protected virtual void OnBackKeyPress(CancelEventArgs e) => BackKeyPress?.Invoke(this, e);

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

		public PageOrientation Orientation => (Content as PhoneApplicationPage)?.Orientation ?? PageOrientation.PortraitUp;
		public event EventHandler<OrientationChangedEventArgs> OrientationChanged;
		public event EventHandler<CancelEventArgs> BackKeyPress;
		public event EventHandler<ObscuredEventArgs> Obscured;
		public event EventHandler Unobscured;

		/// <summary>Host hook: the Back key. True when the app handled it (page cancelled or went back); false means the app closes.</summary>
		internal bool PressBack()
		{
			var page = Content as PhoneApplicationPage;
			if (page != null && page.RaiseBackKeyPress())
			{
				return true;
			}
			var e = new CancelEventArgs();
			BackKeyPress?.Invoke(this, e);
			if (e.Cancel)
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

		internal void RaiseOrientationChanged(PageOrientation o) => OrientationChanged?.Invoke(this, new OrientationChangedEventArgs(o));
	}

	public class ObscuredEventArgs : EventArgs
	{
		public bool IsLocked { get; internal set; }
	}

	// Toolkit.

	public class ToggleSwitch : ContentControl
	{
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleSwitch), new PropertyMetadata(false));
		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ToggleSwitch), null);
		public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
		public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
		public DataTemplate HeaderTemplate { get; set; }
		public event EventHandler<RoutedEventArgs> Checked;
		public event EventHandler<RoutedEventArgs> Unchecked;
		public event EventHandler<RoutedEventArgs> Indeterminate;
		public event EventHandler<RoutedEventArgs> Click;

		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			if (dp == IsCheckedProperty)
			{
				var e = new RoutedEventArgs { OriginalSource = this };
				var handler = (bool?)newValue == true ? Checked : (bool?)newValue == false ? Unchecked : Indeterminate;
				handler?.Invoke(this, e);
			}
		}

		/// <summary>A tap flips the switch, then raises Click.</summary>
		internal override void OnTapped()
		{
			if (!IsEnabled)
			{
				return;
			}
			IsChecked = IsChecked != true;
			Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
		}
	}

	public class ContextMenu : ItemsControl
	{
		public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(ContextMenu), null);
		public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
		public bool IsZoomEnabled { get; set; } = true;
		public bool IsFadeEnabled { get; set; } = true;
		public event RoutedEventHandler Opened;
		public event RoutedEventHandler Closed;

		/// <summary>Menus open now, for the host to show and to tap their items.</summary>
		internal static readonly List<ContextMenu> Open = new List<ContextMenu>();

		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			if (dp == IsOpenProperty)
			{
				var e = new RoutedEventArgs { OriginalSource = this };
				if ((bool)newValue)
				{
					Open.Add(this);
					Opened?.Invoke(this, e);
				}
				else
				{
					Open.Remove(this);
					Closed?.Invoke(this, e);
				}
			}
		}
	}

	public class MenuItem : HeaderedItemsControl
	{
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(MenuItem), null);
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(MenuItem), null);
		public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
		public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
		public event RoutedEventHandler Click;

		/// <summary>A tap raises Click, runs Command and closes the menu it is in.</summary>
		internal override void OnTapped()
		{
			if (!IsEnabled)
			{
				return;
			}
			Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
			if (Command != null && Command.CanExecute(CommandParameter))
			{
				Command.Execute(CommandParameter);
			}
			if (Parent is ContextMenu menu)
			{
				menu.IsOpen = false;
			}
		}
	}

	public static class ContextMenuService
	{
		public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached("ContextMenu", typeof(ContextMenu), typeof(ContextMenuService), null);
		public static ContextMenu GetContextMenu(DependencyObject element) => (ContextMenu)element.GetValue(ContextMenuProperty);
		public static void SetContextMenu(DependencyObject element, ContextMenu value) => element.SetValue(ContextMenuProperty, value);
	}

	public class GestureEventArgs : EventArgs
	{
		internal Point Position;
		public bool Handled { get; set; }
		public object OriginalSource { get; internal set; }
		public Point GetPosition(UIElement relativeTo) => Position;
	}

	public class DragDeltaGestureEventArgs : GestureEventArgs
	{
		public double HorizontalChange { get; internal set; }
		public double VerticalChange { get; internal set; }
		public Orientation Direction { get; internal set; }
	}

	public class MultiTouchGestureEventArgs : GestureEventArgs
	{
		internal Point Position2;
		public Point GetPosition(UIElement relativeTo, int index) => index == 0 ? Position : Position2;
	}

	public class PinchStartedGestureEventArgs : MultiTouchGestureEventArgs
	{
		public double Distance { get; internal set; }
		public double Angle { get; internal set; }
	}

	public class PinchGestureEventArgs : MultiTouchGestureEventArgs
	{
		public double DistanceRatio { get; internal set; } = 1;
		public double TotalAngleDelta { get; internal set; }
	}

	/// <summary>Toolkit gestures on an element; the host raises them.</summary>
	public class GestureListener : DependencyObject
	{
		public event EventHandler<GestureEventArgs> Tap;
		public event EventHandler<GestureEventArgs> DoubleTap;
		public event EventHandler<GestureEventArgs> Hold;
		public event EventHandler<GestureEventArgs> GestureBegin;
		public event EventHandler<GestureEventArgs> GestureCompleted;
		public event EventHandler<DragDeltaGestureEventArgs> DragDelta;
		public event EventHandler<PinchStartedGestureEventArgs> PinchStarted;
		public event EventHandler<PinchGestureEventArgs> PinchDelta;
		public event EventHandler<PinchGestureEventArgs> PinchCompleted;

		internal void RaiseTap(object source) => Tap?.Invoke(source, new GestureEventArgs { OriginalSource = source });
		internal void RaiseDoubleTap(object source) => DoubleTap?.Invoke(source, new GestureEventArgs { OriginalSource = source });
		internal void RaiseGestureCompleted(object source) => GestureCompleted?.Invoke(source, new GestureEventArgs { OriginalSource = source });
		internal void RaiseDragDelta(object source, double dx, double dy) => DragDelta?.Invoke(source, new DragDeltaGestureEventArgs { OriginalSource = source, HorizontalChange = dx, VerticalChange = dy });
		internal void RaisePinch(object source, double ratio)
		{
			PinchStarted?.Invoke(source, new PinchStartedGestureEventArgs { OriginalSource = source });
			PinchDelta?.Invoke(source, new PinchGestureEventArgs { OriginalSource = source, DistanceRatio = ratio });
			PinchCompleted?.Invoke(source, new PinchGestureEventArgs { OriginalSource = source, DistanceRatio = ratio });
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
		void Pause();
		void Resume();
		System.Windows.Media.Animation.ClockState GetCurrentState();
	}

	public enum SlideTransitionMode
	{
		SlideUpFadeIn, SlideUpFadeOut, SlideDownFadeIn, SlideDownFadeOut, SlideLeftFadeIn, SlideLeftFadeOut, SlideRightFadeIn, SlideRightFadeOut
	}

	public abstract class TransitionElement : DependencyObject
	{
		public abstract ITransition GetTransition(UIElement element);
	}

	public class SlideTransition : TransitionElement
	{
		public SlideTransitionMode Mode { get; set; }
		public override ITransition GetTransition(UIElement element) => new Transition();

		/// <summary>No timing: Begin queues Completed on the UI dispatcher.</summary>
		sealed class Transition : ITransition
		{
			readonly System.Windows.Media.Animation.Storyboard board = new System.Windows.Media.Animation.Storyboard();
			public event EventHandler Completed { add => board.Completed += value; remove => board.Completed -= value; }
			public void Begin() => board.Begin();
			public void Stop() => board.Stop();
			public void Pause() { }
			public void Resume() { }
			public System.Windows.Media.Animation.ClockState GetCurrentState() => board.GetCurrentState();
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
