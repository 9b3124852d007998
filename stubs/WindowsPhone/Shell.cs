// Stand-in for the Windows Phone 8 platform (Microsoft.Phone.Shell), not the app.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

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

	public sealed class DeactivatedEventArgs : EventArgs { }

	/// <summary>The app's lifetime events; App.xaml puts one in ApplicationLifetimeObjects and the host raises them.</summary>
	public sealed class PhoneApplicationService
	{
		public PhoneApplicationService() { Current = this; }
		public static PhoneApplicationService Current { get; private set; }
		/// <summary>Kept across a dormant return; the host restores it after a tombstone.</summary>
		public IDictionary<string, object> State { get; internal set; } = new Dictionary<string, object>();
		public IdleDetectionMode UserIdleDetectionMode { get; set; }
		public event EventHandler<LaunchingEventArgs> Launching;
		public event EventHandler<ActivatedEventArgs> Activated;
		public event EventHandler<DeactivatedEventArgs> Deactivated;
		public event EventHandler<ClosingEventArgs> Closing;

		internal void RaiseLaunching() => Launching?.Invoke(this, new LaunchingEventArgs());
		internal void RaiseActivated(bool preserved) => Activated?.Invoke(this, new ActivatedEventArgs(preserved));
		internal void RaiseDeactivated() => Deactivated?.Invoke(this, new DeactivatedEventArgs());
		internal void RaiseClosing() => Closing?.Invoke(this, new ClosingEventArgs());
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
		public IList Buttons { get; } = new List<object>();
		public IList MenuItems { get; } = new List<object>();
	}

	public class ApplicationBarMenuItem
	{
		public string Text { get; set; }
		public event EventHandler Click;

		/// <summary>Host hook: the user taps the item.</summary>
		internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>On the phone a class of its own beside ApplicationBarMenuItem; here one, as the app uses the same members of both.</summary>
	public class ApplicationBarIconButton : ApplicationBarMenuItem
	{
		public ApplicationBarIconButton(Uri iconUri) { IconUri = iconUri; }
		public Uri IconUri { get; }
	}

	public static class SystemTray
	{
		public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.RegisterAttached("IsVisible", typeof(bool), typeof(SystemTray), new PropertyMetadata(true));
		public static void SetIsVisible(DependencyObject element, bool isVisible) => element.SetValue(IsVisibleProperty, isVisible);
	}
}
