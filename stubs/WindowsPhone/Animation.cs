// Stand-in for the Windows Phone 8 platform (System.Windows.Media.Animation), not the app.
using System;
using System.Collections.ObjectModel;

namespace System.Windows.Media.Animation
{
	public enum ClockState { Active, Filling, Stopped }

	public abstract class Timeline : DependencyObject
	{
		public Duration Duration { get; set; }
		public TimeSpan? BeginTime { get; set; } = TimeSpan.Zero;
		public bool AutoReverse { get; set; }
		/// <summary>The object the animation changes (Storyboard.SetTarget).</summary>
		internal DependencyObject Target;
		public event EventHandler Completed;
		internal void RaiseCompleted() => Completed?.Invoke(this, EventArgs.Empty);
	}

	public sealed class TimelineCollection : Collection<Timeline> { }

	/// <summary>No timing: Begin queues Completed on the UI dispatcher.</summary>
	public sealed class Storyboard : Timeline
	{
		public static readonly DependencyProperty TargetNameProperty = DependencyProperty.RegisterAttached("TargetName", typeof(string), typeof(Storyboard), null);
		public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(PropertyPath), typeof(Storyboard), null);
		int run;

		public TimelineCollection Children { get; } = new TimelineCollection();

		public static string GetTargetName(Timeline element) => (string)element.GetValue(TargetNameProperty);
		public static void SetTargetName(Timeline element, string name) => element.SetValue(TargetNameProperty, name);
		public static PropertyPath GetTargetProperty(Timeline element) => (PropertyPath)element.GetValue(TargetPropertyProperty);
		public static void SetTargetProperty(Timeline element, PropertyPath path) => element.SetValue(TargetPropertyProperty, path);
		public static void SetTarget(Timeline timeline, DependencyObject target) => timeline.Target = target;

		public ClockState GetCurrentState() => State;
		internal ClockState State { get; private set; } = ClockState.Stopped;

		public void Begin()
		{
			int mine = ++run;
			State = ClockState.Active;
			Dispatcher.BeginInvoke(() =>
			{
				if (mine == run && State == ClockState.Active)
				{
					State = ClockState.Filling;
					RaiseCompleted();
				}
			});
		}

		public void Stop()
		{
			run++;
			State = ClockState.Stopped;
		}

		public void Pause() { }
		public void Resume() { }
	}

	public sealed class DoubleAnimation : Timeline
	{
		public double? From { get; set; }
		public double? To { get; set; }
		public double? By { get; set; }
	}
}
