/*
 * Keeps one process-wide stack of EventHandler callbacks and runs them when the current AppDomain
 * unloads or the process exits. The static constructor creates the single instance, and its
 * private constructor subscribes one method to both events. AddHandler and the unload method share
 * one static lock, so callbacks cannot be pushed while the stack is being run. Enumerating a Stack
 * starts at the top, so the most recently added callback runs first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails
{
	internal class ModuleUninitializer : Stack
	{
		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				// lockTaken becomes true only once the lock is held, so the finally block releases
				// it only when it was actually acquired.
				Monitor.Enter(@lock, ref lockTaken);
				// Prepares the delegate ahead of time so it can run inside the constrained region
				// at unload.
				RuntimeHelpers.PrepareDelegate(handler);
				base.Push(handler);
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(@lock);
			}
		}

		[SecurityCritical]
		static ModuleUninitializer()
		{
			_ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler singletonDomainUnload = SingletonDomainUnload;
			AppDomain.CurrentDomain.DomainUnload += singletonDomainUnload;
			// Both events invoke the same method, and callbacks are not popped after they run.
			AppDomain.CurrentDomain.ProcessExit += singletonDomainUnload;
		}

		[PrePrepareMethod]
		[SecurityCritical]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(@lock, ref lockTaken);
				IEnumerator enumerator = GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						((EventHandler)enumerator.Current)(source, arguments);
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(@lock);
			}
		}

		private static object @lock = new object();

		internal static ModuleUninitializer _ModuleUninitializer;
	}
}
