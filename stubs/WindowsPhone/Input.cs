// Stand-in for the Windows Phone 8 platform (System.Windows.Input), not the app.
using System;

namespace System.Windows.Input
{
	public delegate void KeyEventHandler(object sender, KeyEventArgs e);
	public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

	public enum Key
	{
		None = 0, Back = 1, Tab = 2, Enter = 3, Shift = 4, Ctrl = 5, Alt = 6, CapsLock = 7, Escape = 8, Space = 9,
		PageUp = 10, PageDown = 11, End = 12, Home = 13, Left = 14, Up = 15, Right = 16, Down = 17, Insert = 18, Delete = 19,
		D0 = 20, D1, D2, D3, D4, D5, D6, D7, D8, D9,
		A = 30, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Unknown = 255
	}

	public class GestureEventArgs : RoutedEventArgs { }

	public class MouseButtonEventArgs : RoutedEventArgs { }

	public class KeyEventArgs : RoutedEventArgs
	{
		public KeyEventArgs(Key key) { Key = key; }
		public Key Key { get; }
	}

	/// <summary>As on the phone, a drag without a pinch has a Scale of (0, 0).</summary>
	public sealed class ManipulationDelta
	{
		internal ManipulationDelta(Point translation, Point scale)
		{
			Translation = translation;
			Scale = scale;
		}

		public Point Scale { get; }
		public Point Translation { get; }
	}

	/// <summary>Raised by the host's scroll of a web view (on its inner surface).</summary>
	public sealed class ManipulationDeltaEventArgs : RoutedEventArgs
	{
		internal ManipulationDeltaEventArgs(ManipulationDelta delta) { DeltaManipulation = delta; }
		public ManipulationDelta DeltaManipulation { get; }
	}

	internal static class FocusManager
	{
		/// <summary>The control that has the focus (set by Control.Focus).</summary>
		internal static UIElement Focused;

		internal static void SetFocus(UIElement element)
		{
			if (Focused == element)
			{
				return;
			}
			var old = Focused;
			Focused = element;
			old?.RaiseLostFocus();
			element?.RaiseGotFocus();
			if (element is System.Windows.Controls.TextBox || old is System.Windows.Controls.TextBox)
			{
				// The keyboard opens for a text box and closes otherwise; the phone moves the root frame up by its height meanwhile.
				var group = (Application.Current?.RootVisual as UIElement)?.RenderTransform as System.Windows.Media.TransformGroup;
				if (group != null && group.Children.Count > 0 && group.Children[0] is System.Windows.Media.TranslateTransform t)
				{
					t.Y = element is System.Windows.Controls.TextBox ? -KeyboardHeight : 0;
				}
			}
		}

		/// <summary>The portrait keyboard's height in pixels.</summary>
		internal const double KeyboardHeight = 336;
	}
}
