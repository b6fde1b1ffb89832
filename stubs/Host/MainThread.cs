// Stand-in for the phone's main (UI) thread: one thread that runs posted work in order under its own context.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Glad.Stubs
{
	sealed class MainThread : SynchronizationContext
	{
		readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)> ();
		readonly Action idle;

		public MainThread (Action idle)
		{
			this.idle = idle;
			Thread = new Thread (Loop) { IsBackground = true, Name = "main" };
			Thread.Start ();
		}

		public Thread Thread { get; }

		// Runs posted work; whenever nothing waits (or every 20 ms) it calls idle, as a display refresh would.
		void Loop ()
		{
			SetSynchronizationContext (this);
			while (true) {
				if (queue.TryTake (out var work, 20))
					Run (work.Item1, work.Item2);
				if (queue.Count == 0)
					Run (_ => idle (), null);
			}
		}

		static void Run (SendOrPostCallback callback, object state)
		{
			try {
				callback (state);
			} catch (Exception e) {
				Host.Crash (e);
			}
		}

		public override void Post (SendOrPostCallback d, object state) => queue.Add ((d, state));

		public override void Send (SendOrPostCallback d, object state)
		{
			if (Thread.CurrentThread == Thread) {
				d (state);
				return;
			}
			ExceptionDispatchInfo error = null;
			using (var done = new ManualResetEventSlim ()) {
				Post (_ => {
					try {
						d (state);
					} catch (Exception e) {
						error = ExceptionDispatchInfo.Capture (e);
					}
					done.Set ();
				}, null);
				done.Wait ();
			}
			error?.Throw ();
		}

		public override SynchronizationContext CreateCopy () => this;
	}
}
