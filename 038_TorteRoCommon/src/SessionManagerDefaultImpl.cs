/*
 * Keeps an in-memory map from session ID to session context and guards every access to that map
 * with a lock on the map itself. Each lookup refreshes a context's last-access time.
 * RemoveTimeoutSessionContext compares that time with each context's ProviderSessionTimeout,
 * evicts stale entries and returns them to the caller for cleanup. Add rejects duplicate IDs and
 * Set overwrites, while Get and Remove throw when the ID is absent.
 */
using System;
using System.Collections.Generic;
using System.Reflection;


namespace TorteRo.Common
{
    public class SessionManagerDefaultImpl : ISessionManager
    {
        /// <summary>
        /// Private so that a manager always has a logger, which the timeout sweep writes to.
        /// </summary>
        private SessionManagerDefaultImpl()
        {
        }

        public SessionManagerDefaultImpl(ILog log)
        {
            _log = log;
        }

        // Get the ISessionContext interface by specified session ID.
        // If specified session ID cannot found, KeyNotFoundException is thrown.
        public virtual ISessionContext GetSessionContext(string sessionID)
        {
            lock (_sessions)
            {
                if (sessionID == null)
                { throw new ArgumentNullException("sessionID"); }
                if (_sessions.ContainsKey(sessionID) == false)
                {
                    throw new KeyNotFoundException(string.Format("sessionID {0} is not found in session manager.", sessionID));
                }
                var rtn = _sessions[sessionID];
                // Touching the timestamp keeps a session alive, because every successful lookup
                // restarts its timeout window.
                rtn.LastAccessDateTime = DateTime.Now;
                return _sessions[sessionID];
            }
        }

        public virtual void SetSessionContext(string sessionID, ISessionContext context)
        {
            lock (_sessions)
            {
                if (sessionID == null)
                { throw new ArgumentNullException("sessionID"); }
                // Indexer assignment adds a new entry or replaces an existing one, unlike
                // AddSession, which throws on duplicates.
                _sessions[sessionID] = context;
            }
        }

        // Remove SessionContext by specified session ID
        public virtual void RemoveSessionContext(string sessionID)
        {
            lock (_sessions)
            {
                if (sessionID == null)
                { throw new ArgumentNullException("sessionID"); }
                if (_sessions.ContainsKey(sessionID) == false)
                {
                    throw new KeyNotFoundException(string.Format("sessionID {0} is not found in session manager.", sessionID));
                }
                _sessions.Remove(sessionID);
            }
        }

        // Determine whether session ID is exist or not.
        public virtual bool IsExistSession(string sessionID)
        {
            lock (_sessions)
            {
                if (sessionID == null)
                { throw new ArgumentNullException("sessionID"); }
                return _sessions.ContainsKey(sessionID);
            }
        }

        // Determine whether session ID pattern is valied for generate new ID
        public virtual bool IsValidSessionID(string sessionID)
        {
            // Only null and the empty string are rejected, so whitespace-only IDs pass. This check
            // takes no lock and does not look at the map.
            if (sessionID == null)
            {
                return false;
            }
            else if (sessionID == string.Empty)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        // Add Session
        public virtual void AddSession(string sessionID, ISessionContext context)
        {
            lock (_sessions)
            {
                if (sessionID == null)
                { throw new ArgumentNullException("sessionID"); }
                if (_sessions.ContainsKey(sessionID))
                { throw new ArgumentException("duplicate sessionID"); }
                _sessions.Add(sessionID, context);
            }
        }


        // Remove Time out Session
        // if all = true: return all sessions.
        // if all = false: return Session Manager sessions which timeout 
        // this returns removed session contexts
        public virtual IEnumerable<ISessionContext> RemoveTimeoutSessionContext(bool all)
        {
            IList<ISessionContext> removedcontext;
            lock (_sessions)
            {
                removedcontext = new List<ISessionContext>();
                removedcontext.Clear();
                // With all set to true, every context is collected regardless of its last access.
                if (all == true)
                {
                    foreach (ISessionContext tmp in _sessions.Values)
                    {
                        // clear all sessions
                        removedcontext.Add(tmp);
                        _log.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "remove session ID (all):" + tmp.ConsumerID + ":LastAccess=" + tmp.LastAccessDateTime.ToString());
                    }
                }
                else
                {
                    DateTime now = DateTime.Now;
                    foreach (ISessionContext tmp in _sessions.Values)
                    {
                        // timeout check
                        TimeSpan timeoutspan = new TimeSpan(0, 0, tmp.ProviderSessionTimeout);
                        // Example: with a timeout of 300 s and a last access at 10:00:00, at
                        // 10:05:01 the gap is 301 s and the session is removed. At exactly
                        // 10:05:00 the gap equals the span, and the strict > keeps it.
                        if (now - tmp.LastAccessDateTime > timeoutspan )
                        {
                            // timeout remove session
                            removedcontext.Add(tmp);
                            _log.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "timeout remove session ID:" + tmp.ConsumerID + ":LastAccess=" + tmp.LastAccessDateTime.ToString());
                        }
                    }
                }
                // Removal comes after enumeration, because changing the dictionary while iterating
                // Values would invalidate the enumerator. RemoveSessionContext takes the lock that
                // is already held, which Monitor allows on the same thread. It removes by
                // ConsumerID and throws KeyNotFoundException if that ID differs from the key the
                // context was stored under.
                foreach (ISessionContext tmp in removedcontext)
                {
                    RemoveSessionContext(tmp.ConsumerID);
                }
                // The returned list holds contexts that are already gone from the map, so closing
                // or cleaning them up is left to the caller.
                return removedcontext;
            }
        }

        public virtual ICollection<string> GetAllSessionIDs()
        {
            // Returns a snapshot of the keys taken under the lock.
            lock (_sessions)
            {
                // Copying into a new list means that later adds or removes do not disturb a caller
                // iterating the result.
                return new List<string>(_sessions.Keys);
            }
        }

        /// <summary>
        /// Also serves as the lock object for every map operation in this class.
        /// </summary>
        private IDictionary<string, ISessionContext> _sessions = new Dictionary<string, ISessionContext>();
        private ILog _log;

    }

}
