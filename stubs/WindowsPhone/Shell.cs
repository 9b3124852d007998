// Stand-in for the Windows Phone 8 platform (Microsoft.Phone.Shell), not the app.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Phone.Shell
{
	public enum IdleDetectionMode { Enabled, Disabled }
	public enum ApplicationBarMode { Default, Minimized }

	public sealed class LaunchingEventArgs : EventArgs { }
	public sealed class ClosingEventArgs : EventArgs { }

	public sealed class ActivatedEventArgs : EventArgs
	{
		public ActivatedEventArgs(bool isApplicationInstancePreserved) { IsApplicationInstancePreserved = isApplicationInstancePreserved; }
		public bool IsApplicationInstancePreserved { get; }
	}

	public enum DeactivationReason { ApplicationAction, PowerSavingModeOn, ResourcesUnavailable }

	public sealed class DeactivatedEventArgs : EventArgs
	{
		public DeactivationReason Reason { get; internal set; }
	}

	/// <summary>The app's lifetime events; App.xaml puts one in ApplicationLifetimeObjects and the host raises them.</summary>
	public sealed class PhoneApplicationService
	{
		public PhoneApplicationService() { Current = this; }
		public static PhoneApplicationService Current { get; private set; }
		/// <summary>Kept across a dormant return; the host restores it after a tombstone.</summary>
		public IDictionary<string, object> State { get; internal set; } = new Dictionary<string, object>();
		public IdleDetectionMode UserIdleDetectionMode { get; set; }
		public IdleDetectionMode ApplicationIdleDetectionMode { get; set; }
		public event EventHandler<LaunchingEventArgs> Launching;
		public event EventHandler<ActivatedEventArgs> Activated;
		public event EventHandler<DeactivatedEventArgs> Deactivated;
		public event EventHandler<ClosingEventArgs> Closing;

		internal void RaiseLaunching() => Launching?.Invoke(this, new LaunchingEventArgs());
		internal void RaiseActivated(bool preserved) => Activated?.Invoke(this, new ActivatedEventArgs(preserved));
		internal void RaiseDeactivated() => Deactivated?.Invoke(this, new DeactivatedEventArgs());
		internal void RaiseClosing() => Closing?.Invoke(this, new ClosingEventArgs());
	}

	public interface IApplicationBarMenuItem
	{
		bool IsEnabled { get; set; }
		string Text { get; set; }
		event EventHandler Click;
	}

	public interface IApplicationBarIconButton : IApplicationBarMenuItem
	{
		Uri IconUri { get; set; }
	}

	public interface IApplicationBar
	{
		bool IsVisible { get; set; }
		bool IsMenuEnabled { get; set; }
		double Opacity { get; set; }
		ApplicationBarMode Mode { get; set; }
		IList Buttons { get; }
		IList MenuItems { get; }
	}

	public sealed class ApplicationBar : IApplicationBar
	{
		public bool IsVisible { get; set; } = true;
		public bool IsMenuEnabled { get; set; } = true;
		public double Opacity { get; set; } = 1;
		public ApplicationBarMode Mode { get; set; }
		public Color BackgroundColor { get; set; }
		public Color ForegroundColor { get; set; }
		public IList Buttons { get; } = new List<object>();
		public IList MenuItems { get; } = new List<object>();
	}

	public class ApplicationBarMenuItem : IApplicationBarMenuItem
	{
		public ApplicationBarMenuItem() { }
		public ApplicationBarMenuItem(string text) { Text = text; }
		public bool IsEnabled { get; set; } = true;
		public string Text { get; set; }
		public event EventHandler Click;

		/// <summary>Host hook: the user taps the item.</summary>
		internal void RaiseClick()
		{
			if (IsEnabled)
			{
				Click?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	public class ApplicationBarIconButton : IApplicationBarIconButton
	{
		public ApplicationBarIconButton() { }
		public ApplicationBarIconButton(Uri iconUri) { IconUri = iconUri; }
		public Uri IconUri { get; set; }
		public bool IsEnabled { get; set; } = true;
		public string Text { get; set; }
		public event EventHandler Click;

		/// <summary>Host hook: the user taps the button.</summary>
		internal void RaiseClick()
		{
			if (IsEnabled)
			{
				Click?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	public static class SystemTray
	{
		public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.RegisterAttached("IsVisible", typeof(bool), typeof(SystemTray), new PropertyMetadata(true));
		public static readonly DependencyProperty OpacityProperty = DependencyProperty.RegisterAttached("Opacity", typeof(double), typeof(SystemTray), new PropertyMetadata(1.0));
		public static bool GetIsVisible(DependencyObject element) => (bool)element.GetValue(IsVisibleProperty);
		public static void SetIsVisible(DependencyObject element, bool isVisible) => element.SetValue(IsVisibleProperty, isVisible);
		public static double GetOpacity(DependencyObject element) => (double)element.GetValue(OpacityProperty);
		public static void SetOpacity(DependencyObject element, double opacity) => element.SetValue(OpacityProperty, opacity);
	}
}
