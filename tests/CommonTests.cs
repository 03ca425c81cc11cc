/*
 * Exercises two thread-safety rules of the shared core inside the test process. A worker-thread
 * holder must return to each caller only after that caller's own delegate has run, and must hand
 * that caller its own failure. The session manager must let its session IDs be enumerated while
 * another thread adds and removes sessions. Both tests race real threads and repeat the race to
 * make an overlap likely.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using TorteRo.Common;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The shared core (TorteRo.Common) used in the tests' own process.
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void EachCallerOfTheWorkerThreadWaitsForItsOwnMethod()
        {
            WorkerThreadHolder holder = new WorkerThreadHolder();
            try
            {
                // Ten rounds, each with a fresh pair of callers, raise the chance that the fast
                // call arrives while the slow one is still running.
                for (int i = 0; i < 10; i++)
                {
                    bool slowRan = false;
                    // Starts as an error, so a caller thread that never reaches its assignment
                    // still fails the null check below.
                    Exception slowError = new Exception("not returned");
                    Exception fastError = null;
                    Thread slow = new Thread(() =>
                    {
                        try
                        {
                            holder.ExecuteOnWorkerThread(() => { Thread.Sleep(100); slowRan = true; });
                            slowError = slowRan ? null : new Exception("returned before its method ran");
                        }
                        catch (Exception ex) { slowError = ex; }
                    }) { IsBackground = true };
                    Thread fast = new Thread(() =>
                    {
                        try { holder.ExecuteOnWorkerThread(() => { throw new InvalidOperationException("fast"); }); }
                        catch (Exception ex) { fastError = ex; }
                    }) { IsBackground = true };

                    slow.Start();
                    // The 30 ms head start lets the slow delegate begin its 100 ms sleep before
                    // the fast caller arrives, so the two calls overlap.
                    Thread.Sleep(30);
                    fast.Start();

                    Assert.True(slow.Join(5000) && fast.Join(5000), "a caller never returned");
                    Assert.Null(slowError);
                    // The fast caller's exception is expected back wrapped, with the original
                    // InvalidOperationException as its InnerException; a null fastError fails here
                    // too.
                    Assert.IsType<InvalidOperationException>(fastError?.InnerException);
                }
            }
            finally
            {
                // Dispose runs on a background thread with a bounded join, so a dispose that hangs
                // cannot stall the test run.
                Thread disposer = new Thread(holder.Dispose) { IsBackground = true };
                disposer.Start();
                disposer.Join(5000);
            }
        }

        [Fact]
        public void SessionIDsCanBeEnumeratedWhileSessionsComeAndGo()
        {
            SessionManagerDefaultImpl sessions = new SessionManagerDefaultImpl(null);
            for (int i = 0; i < 1000; i++)
            {
                sessions.AddSession("id" + i, null);
            }
            bool stop = false;
            Thread changer = new Thread(() =>
            {
                // The changer keeps adding and removing extra IDs until stop is set, so every
                // enumeration below overlaps those changes.
                for (int i = 0; !Volatile.Read(ref stop); i++)
                {
                    sessions.AddSession("new" + i, null);
                    sessions.RemoveSessionContext("new" + i);
                }
            }) { IsBackground = true };
            changer.Start();
            try
            {
                for (int pass = 0; pass < 200; pass++)
                {
                    List<string> ids = new List<string>();
                    foreach (string id in sessions.GetAllSessionIDs())
                    {
                        ids.Add(id);
                    }
                    // "id999" is never removed, so every pass must see it; an enumeration that
                    // throws or skips it fails the test.
                    Assert.Contains("id999", ids);
                }
            }
            finally
            {
                stop = true;
                changer.Join();
            }
        }
    }
}
