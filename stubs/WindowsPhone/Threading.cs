// Stand-in for the Windows Phone 8 platform (System.Windows.Threading), not the app.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace System.Windows.Threading
{
	/// <summary>
	/// The one UI thread's queue. Work is queued with BeginInvoke from any thread; the host runs
	/// the queue on one thread (Start, or Run on a thread of its own) and can wait until it is idle.
	/// Timers tick on the same thread.
	/// </summary>
	public sealed class Dispatcher
	{
		static readonly Dispatcher current = new Dispatcher();
		readonly Queue<Action> queue = new Queue<Action>();
		readonly List<DispatcherTimer> timers = new List<DispatcherTimer>();
		readonly Stopwatch clock = Stopwatch.StartNew();
		Thread thread;
		bool busy;

		Dispatcher() { }

		/// <summary>The UI dispatcher (Deployment.Current.Dispatcher).</summary>
		internal static Dispatcher Current => current;

		/// <summary>Exceptions that escaped a UI callback and that the app did not handle.</summary>
		internal event Action<Exception> Unhandled;

		public void BeginInvoke(Action a)
		{
			lock (queue)
			{
				queue.Enqueue(a);
				Monitor.PulseAll(queue);
			}
		}

		/// <summary>Host hook: starts a background UI thread that runs the queue until the token is cancelled.</summary>
		internal Thread Start(CancellationToken token)
		{
			var t = new Thread(() => Run(token)) { IsBackground = true, Name = "UI" };
			t.Start();
			return t;
		}

		/// <summary>Host hook: runs the queue and the timers on the calling thread until the token is cancelled.</summary>
		internal void Run(CancellationToken token)
		{
			thread = Thread.CurrentThread;
			using (token.Register(() => { lock (queue) { Monitor.PulseAll(queue); } }))
			{
				while (!token.IsCancellationRequested)
				{
					Action next = null;
					lock (queue)
					{
						if (queue.Count > 0)
						{
							next = queue.Dequeue();
							busy = true;
						}
						else
						{
							next = DueTimer();
							if (next == null)
							{
								busy = false;
								Monitor.PulseAll(queue);
								Monitor.Wait(queue, WaitTime());
								continue;
							}
							busy = true;
						}
					}
					Execute(next);
				}
			}
			lock (queue)
			{
				busy = false;
				Monitor.PulseAll(queue);
			}
		}

		/// <summary>Host hook: runs the action on the UI thread and waits for it; its exception is rethrown here.</summary>
		internal void Invoke(Action a)
		{
			if (thread == Thread.CurrentThread)
			{
				a();
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				BeginInvoke(() =>
				{
					try
					{
						a();
					}
					catch (Exception e)
					{
						error = e;
					}
					finally
					{
						done.Set();
					}
				});
				done.Wait();
			}
			if (error != null)
			{
				Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
			}
		}

		/// <summary>Host hook: waits until the queue is empty and nothing runs (timers not counted); false on timeout.</summary>
		internal bool WaitIdle(TimeSpan timeout)
		{
			var end = clock.Elapsed + timeout;
			lock (queue)
			{
				while (busy || queue.Count > 0 || DueTimerPending())
				{
					var left = end - clock.Elapsed;
					if (left <= TimeSpan.Zero)
					{
						return false;
					}
					Monitor.Wait(queue, left);
				}
				return true;
			}
		}

		/// <summary>Host hook: timers currently running.</summary>
		internal IReadOnlyList<DispatcherTimer> Timers
		{
			get
			{
				lock (queue)
				{
					return timers.ToArray();
				}
			}
		}

		void Execute(Action a)
		{
			try
			{
				a();
			}
			catch (Exception e)
			{
				RaiseUnhandled(e);
			}
		}

		/// <summary>An exception that escaped a UI callback: to Application.UnhandledException, then, unless the app handled it, to Unhandled.</summary>
		internal void RaiseUnhandled(Exception e)
		{
			if (Application.Current == null || !Application.Current.RaiseUnhandledException(e))
			{
				Unhandled?.Invoke(e);
			}
		}

		internal TimeSpan Now => clock.Elapsed;

		internal void AddTimer(DispatcherTimer t)
		{
			lock (queue)
			{
				if (!timers.Contains(t))
				{
					timers.Add(t);
				}
				Monitor.PulseAll(queue);
			}
		}

		internal void RemoveTimer(DispatcherTimer t)
		{
			lock (queue)
			{
				timers.Remove(t);
			}
		}

		bool DueTimerPending()
		{
			foreach (var t in timers)
			{
				if (t.Due <= clock.Elapsed)
				{
					return true;
				}
			}
			return false;
		}

		Action DueTimer()
		{
			DispatcherTimer first = null;
			foreach (var t in timers)
			{
				if (t.Due <= clock.Elapsed && (first == null || t.Due < first.Due))
				{
					first = t;
				}
			}
			if (first == null)
			{
				return null;
			}
			first.Due = clock.Elapsed + first.Interval;
			return first.RaiseTick;
		}

		TimeSpan WaitTime()
		{
			var wait = TimeSpan.FromMilliseconds(500);
			foreach (var t in timers)
			{
				var left = t.Due - clock.Elapsed;
				if (left < wait)
				{
					wait = left;
				}
			}
			return wait < TimeSpan.Zero ? TimeSpan.Zero : wait;
		}
	}

	public class DispatcherTimer
	{
		TimeSpan interval;
		internal TimeSpan Due;

		public TimeSpan Interval
		{
			get => interval;
			set
			{
				interval = value;
				if (IsEnabled)
				{
					Due = Dispatcher.Current.Now + value;
				}
			}
		}
		public bool IsEnabled { get; private set; }
		/// <summary>True once it has ticked since its last Start (it repeats rather than waits).</summary>
		internal bool Ticked;
		public event EventHandler Tick;

		public void Start()
		{
			Due = Dispatcher.Current.Now + interval;
			IsEnabled = true;
			Ticked = false;
			Dispatcher.Current.AddTimer(this);
		}

		public void Stop()
		{
			IsEnabled = false;
			Dispatcher.Current.RemoveTimer(this);
		}

		internal void RaiseTick()
		{
			if (IsEnabled)
			{
				Ticked = true;
				Tick?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
