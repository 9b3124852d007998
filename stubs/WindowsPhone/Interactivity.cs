// Stand-in for the Windows Phone 8 platform (System.Windows.Interactivity), not the app.
using System;

namespace System.Windows.Interactivity
{
	/// <summary>Base of the app's WebViewAction. No trigger invokes it: the app's XAML attaches none.</summary>
	public abstract class TargetedTriggerAction<T> : DependencyObject where T : class
	{
		public DependencyObject AssociatedObject { get; }
		/// <summary>The associated object, as no XAML here sets a TargetName.</summary>
		protected T Target => AssociatedObject as T;
		protected abstract void Invoke(object parameter);
	}
}
