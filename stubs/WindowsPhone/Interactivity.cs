// Stand-in for the Windows Phone 8 platform (System.Windows.Interactivity), not the app.
using System;
using System.Collections.ObjectModel;
using System.Reflection;

namespace System.Windows.Interactivity
{
	public abstract class TriggerAction : DependencyObject
	{
		public DependencyObject AssociatedObject { get; internal set; }
		protected abstract void Invoke(object parameter);
		internal void CallInvoke(object parameter) => Invoke(parameter);
	}

	public abstract class TargetedTriggerAction<T> : TriggerAction where T : class
	{
		public string TargetName { get; set; }
		protected T Target => TargetName != null ? (AssociatedObject as FrameworkElement)?.FindName(TargetName) as T : AssociatedObject as T;
	}

	public sealed class TriggerActionCollection : Collection<TriggerAction> { }

	public abstract class TriggerBase : DependencyObject
	{
		public DependencyObject AssociatedObject { get; private set; }
		public TriggerActionCollection Actions { get; } = new TriggerActionCollection();

		internal virtual void Attach(DependencyObject obj) => AssociatedObject = obj;

		protected void InvokeActions(object parameter)
		{
			foreach (var a in Actions)
			{
				a.AssociatedObject = AssociatedObject;
				a.CallInvoke(parameter);
			}
		}
	}

	/// <summary>Runs its actions when the named event of the associated object fires.</summary>
	public class EventTrigger : TriggerBase
	{
		public EventTrigger() { }
		public EventTrigger(string eventName) { EventName = eventName; }
		public string EventName { get; set; } = "Loaded";

		internal override void Attach(DependencyObject obj)
		{
			base.Attach(obj);
			EventInfo ev = obj.GetType().GetEvent(EventName);
			if (ev == null)
			{
				return;
			}
			MethodInfo fire = typeof(EventTrigger).GetMethod(nameof(Fire), BindingFlags.NonPublic | BindingFlags.Instance);
			ev.AddEventHandler(obj, Delegate.CreateDelegate(ev.EventHandlerType, this, fire));
		}

		void Fire(object sender, EventArgs e) => InvokeActions(e);
	}

	public sealed class TriggerCollection : Collection<TriggerBase>
	{
		readonly DependencyObject owner;
		internal TriggerCollection(DependencyObject owner) { this.owner = owner; }
		protected override void InsertItem(int index, TriggerBase item)
		{
			base.InsertItem(index, item);
			item.Attach(owner);
		}
	}

	public static class Interaction
	{
		static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction), null);

		public static TriggerCollection GetTriggers(DependencyObject obj)
		{
			var t = (TriggerCollection)obj.GetValue(TriggersProperty);
			if (t == null)
			{
				t = new TriggerCollection(obj);
				obj.SetValue(TriggersProperty, t);
			}
			return t;
		}
	}
}
