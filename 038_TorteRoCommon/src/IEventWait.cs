using System;

namespace TorteRo.Common
{
	/// <summary>
	/// Signal shared between threads. Wait blocks for up to millisecondsTimeout, and Signal and
	/// NonSignal set or clear the state.
	/// </summary>
	public interface IEventWait : IDisposable
	{
		/// <summary>
		/// Wait for an event to become signaled.
		/// </summary>
		/// <returns>
		/// true if the WaitEvent object is signaled, false if timeout.
		/// </returns>
		bool Wait( int millisecondsTimeout );

		/// <summary>
		/// Set the WaitEvent object's state to signalled. 
		/// </summary>
		bool Signal();

		/// <summary>
		/// Set the WaitEvent object's state to non-signalled.
		/// </summary>
		bool NonSignal();

		/// <summary>
		/// Wait for any one of multiple signaled objects.
		/// </summary>
		int WaitForAny( IEventWait[] waits, int millisecondsTimeout );
	}
}
