/*
 * Declares a store of session contexts keyed by session ID, with lookup, add, replace, removal,
 * validity checks, a timeout sweep that returns what it removed, and ID listing.
 */
using System.Collections.Generic;

using Microsoft.PointOfService;

namespace TorteRo.Common
{
	public interface ISessionManager
	{
		ISessionContext GetSessionContext( string sessionID );

		void SetSessionContext( string sessionID, ISessionContext context );

		void RemoveSessionContext( string sessionID );

		bool IsExistSession( string sessionID );

		bool IsValidSessionID( string sessionID );


		void AddSession( string sessionID, ISessionContext context );

		IEnumerable<ISessionContext> RemoveTimeoutSessionContext( bool all );

		ICollection<string> GetAllSessionIDs();
	}
}
