using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Microsoft.PointOfService;

namespace TorteRo.Common
{
	/// <summary>
	/// Runs queued delegates one at a time on a dedicated STA thread and pumps window messages
	/// between them. ExecuteOnWorkerThread blocks until its delegate finishes and rethrows any
	/// exception.
	/// </summary>
	public class WorkerThreadHolder : IDisposable
	{
		public delegate void TargetMethod();

		public const string LoopCoreThreadSlotName = "TorteRo.Common.WorkerThreadHolder.LoopCore";

		// Loop core delegate.
		public delegate bool WorkerThreadCore();

		// Exception thrown by Worker Thread.
		private volatile Exception workerThreadException;

		private volatile bool disposed = false;

		private volatile Thread workerThread = null;

		private volatile IEventWait endExecWait = new EventWait();

		private volatile bool methodInProgress = false;

		private readonly object executeLock = new object();

		private volatile Queue<TargetMethod> targetMethodQueue = new Queue<TargetMethod>();

		/// <summary>
		/// Constructor.
		/// </summary>
		public WorkerThreadHolder()
		{
			// Start Worker Thread.
			workerThread = new Thread( new ThreadStart( WorkerLoop ) );
			// Foreground thread: the process stays alive until Dispose makes the loop exit.
			workerThread.IsBackground = false;
			// The apartment state has to be set before Start.
			workerThread.SetApartmentState( ApartmentState.STA );
			workerThread.Name = "WorkerThreadHolder";

			workerThread.Start();
		}

		/// <summary>
		/// Dispose.
		/// </summary>
		public void Dispose()
		{
			disposed = true;

			// Wait for Worker Thread end.
			endExecWait.Wait( -1 );

			endExecWait.Dispose();
		}

		/// <summary>
		/// Worker loop.
		/// </summary>
		private void WorkerLoop()
		{
			try
			{
				while ( true )
				{
					if ( !WorkerLoopCore() )
					{
						break;
					}
				}
			}
			finally
			{
				// Because Dispose is not called depending on a timing. Make sure to call.
				endExecWait.Signal();
			}
		}

		/// <summary>
		/// Loop core.
		/// </summary>
		/// <returns>
		/// true:Continue, false:Exit.
		/// </returns>
		private bool WorkerLoopCore()
		{
			// To process the message of other threads (Print or EAS) synchronously in STA threads.
			Thread.Sleep( 1 );
			Application.DoEvents();

			if ( disposed )
			{
				// Cannot be delete unless from itself.
				Thread.FreeNamedDataSlot( LoopCoreThreadSlotName );

				return false;
			}
			// This is only true while a delegate runs on this same thread, so it blocks a
			// re-entered loop core from starting a second queued delegate.
			if ( methodInProgress )
			{
				return true;
			}

			TargetMethod targetMethod = null;
			lock ( targetMethodQueue )
			{
				if ( targetMethodQueue.Count > 0 )
				{
					targetMethod = targetMethodQueue.Dequeue();
				}
			}
			try
			{
				if ( targetMethod != null )
				{
					methodInProgress = true;
					targetMethod();
					methodInProgress = false;

					targetMethod = null;

					// Cannot be delete unless from itself.
					Thread.SetData( Thread.GetNamedDataSlot( LoopCoreThreadSlotName ), null );

					// Signaled only after methodInProgress is reset, so the woken caller's next
					// delegate can be dequeued.
					endExecWait.Signal();
				}
			}
			catch ( Exception ex )
			{
				methodInProgress = false;

				targetMethod = null;

				// Cannot be delete unless from itself.
				Thread.SetData( Thread.GetNamedDataSlot( LoopCoreThreadSlotName ), null );

				// Stored before the signal so the waiting caller reads it after Wait returns.
				workerThreadException = ex;
				endExecWait.Signal();
			}

			return true;
		}

		public void ExecuteOnWorkerThread( TargetMethod targetMethod )
		{
			Exception thrownException;

			// Callers take turns here, so workerThreadException and endExecWait serve one call at
			// a time.
			lock ( executeLock )
			{
				workerThreadException = null;

				lock ( targetMethodQueue )
				{
					// SetData writes the slot of the calling thread, not of the worker.
					Thread.SetData( Thread.GetNamedDataSlot( LoopCoreThreadSlotName ), new WorkerThreadCore( WorkerLoopCore ) ); 
					targetMethodQueue.Enqueue( targetMethod );
				}

				// Wait for respond.
				endExecWait.Wait( -1 );

				thrownException = workerThreadException;
				workerThreadException = null;
			}

			// Rethrown on the caller's thread inside a new exception; a PosControlException keeps
			// its ErrorCode and ErrorCodeExtended.
			if ( thrownException != null )
			{
				if ( thrownException is PosControlException )
				{
					PosControlException ex = thrownException as PosControlException;
					throw new PosControlException( ex.Message, ex.ErrorCode, ex.ErrorCodeExtended, ex );

				}
				else
				{
					throw new Exception( thrownException.Message, thrownException );
				}
			}
		}
	}
}
