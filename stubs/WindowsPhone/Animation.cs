// Stand-in for the Windows Phone 8 platform (System.Windows.Media.Animation), not the app.
using System;
using System.Collections.ObjectModel;

namespace System.Windows.Media.Animation
{
	public abstract class Timeline : DependencyObject
	{
		public Duration Duration { get; set; }
		public event EventHandler Completed;
		internal void RaiseCompleted() => Completed?.Invoke(this, EventArgs.Empty);
	}

	public sealed class TimelineCollection : Collection<Timeline> { }

	/// <summary>No timing: Begin queues Completed on the UI dispatcher; Stop before then drops it.</summary>
	public sealed class Storyboard : Timeline
	{
		public static readonly DependencyProperty TargetNameProperty = DependencyProperty.RegisterAttached("TargetName", typeof(string), typeof(Storyboard), null);
		public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(PropertyPath), typeof(Storyboard), null);
		int run;	// the latest Begin or Stop

		public TimelineCollection Children { get; } = new TimelineCollection();

		public static void SetTargetName(Timeline element, string name) => element.SetValue(TargetNameProperty, name);
		public static void SetTargetProperty(Timeline element, PropertyPath path) => element.SetValue(TargetPropertyProperty, path);

		public void Begin()
		{
			int mine = ++run;
			Dispatcher.BeginInvoke(() =>
			{
				if (mine == run)
				{
					RaiseCompleted();
				}
			});
		}

		public void Stop() => run++;
	}

	public sealed class DoubleAnimation : Timeline
	{
		public double? To { get; set; }
	}
}
