/*
 * Wraps a Win32 auto-reset event so that a thread can wait for it while still doing the work that
 * must not stall. Wait picks its loop from thread-local data. A thread with no
 * WorkerThreadHolder.WorkerThreadCore in the named slot pumps Windows Forms messages between
 * waits. A thread that has one runs core.Invoke before each 1 ms wait. Signal and NonSignal set
 * and clear the same handle, WaitForAny waits on the handles of several instances at once, and
 * Dispose closes the handle and zeroes the field.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace TorteRo.Common
{
    public class EventWait : IEventWait, IDisposable
    {
        #region Private Constants

        private const UInt32 QS_KEY = 0x0001;
        private const UInt32 QS_MOUSEMOVE = 0x0002;
        private const UInt32 QS_MOUSEBUTTON = 0x0004;
        private const UInt32 QS_MOUSE = (QS_MOUSEMOVE | QS_MOUSEBUTTON);
        private const UInt32 QS_INPUT = (QS_MOUSE | QS_KEY);
        private const UInt32 QS_POSTMESSAGE = 0x0008;
        private const UInt32 QS_TIMER = 0x0010;
        private const UInt32 QS_PAINT = 0x0020;
        private const UInt32 QS_SENDMESSAGE = 0x0040;
        private const UInt32 QS_HOTKEY = 0x0080;
        private const UInt32 QS_REFRESH = (0x0080 | 0x0020);
        private const UInt32 QS_ALLEVENTS = (QS_INPUT | QS_POSTMESSAGE | QS_TIMER | QS_PAINT | QS_HOTKEY);
        /// <summary>
        /// Wake mask used by every wait here: MsgWaitForMultipleObjects also returns when an input,
        /// posted, sent, timer, paint or hotkey message reaches the thread's queue.
        /// </summary>
        private const UInt32 QS_ALLINPUT = (QS_INPUT | QS_POSTMESSAGE | QS_TIMER | QS_PAINT | QS_SENDMESSAGE | QS_HOTKEY);
        private const UInt32 QS_ALLPOSTMESSAGE = (0x0100);

        private const UInt32 QS_RAWINPUT = 0x00000400;

        /// <summary>
        /// Return codes of MsgWaitForMultipleObjects; WAIT_OBJECT_0 plus the handle count, outside
        /// these constants, means a message arrived rather than a handle being signaled.
        /// </summary>
        private const UInt32 WAIT_OBJECT_0 = 0;
        private const UInt32 WAIT_ABANDONED_0 = 128;
        private const UInt32 WAIT_FAILED = 0xffffffff;
        private const UInt32 WAIT_TIMEOUT = 258;

        #endregion

        #region Private DllImport

        [DllImport("user32.dll", EntryPoint = "MsgWaitForMultipleObjects")]
        private static extern UInt32 MsgWaitForMultipleObjects(UInt32 nCount,
           IntPtr[] pHandles, bool bWaitAll, int dwMilliseconds, UInt32 dwWakeMask);

        [DllImport("kernel32.dll", EntryPoint = "CreateEvent")]
        private static extern IntPtr CreateEvent(IntPtr lpEventAttributes,
                    bool bManualReset, bool bInitialState, IntPtr lpName);
        [DllImport("kernel32.dll", EntryPoint = "SetEvent")]
        private static extern bool SetEvent(IntPtr hEvent);
        [DllImport("kernel32.dll", EntryPoint = "ResetEvent")]
        private static extern bool ResetEvent(IntPtr hEvent);
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(IntPtr hObject);

        #endregion

        #region Private Field
        /// <summary>
        /// Owned by this instance from the constructor until Dispose; WaitForAny also reads this
        /// field on other instances.
        /// </summary>
        private IntPtr _waitHandle = IntPtr.Zero;
        #endregion

        #region Constructor
        public EventWait()
        {
            // 初期状態が非シグナルのAuto-Reset eventの作成
            _waitHandle = CreateEvent(IntPtr.Zero, false, false, IntPtr.Zero);
        }
        #endregion

        #region Public Method

        public bool Wait(int millisecondsTimeout)
        {
            WorkerThreadHolder.WorkerThreadCore core =
                    Thread.GetData(Thread.GetNamedDataSlot(WorkerThreadHolder.LoopCoreThreadSlotName)) as WorkerThreadHolder.WorkerThreadCore;

            //See : MSDN | Platform SDK | MsgWaitForMultipleObjects function

            if (core == null)
            {
                //UIスレッドからの呼び出し
                //Syste.Windows.Forms.Applicationで待つ

                IntPtr[] handle = new IntPtr[1];
                handle[0] = _waitHandle;

                DateTime startTime = DateTime.Now;

                while (true)
                {
                    // Handles queued messages, including the one that woke the previous pass,
                    // before waiting again.
                    System.Windows.Forms.Application.DoEvents();

                    // Returns 0 for the signal and 1 for a queued message, which falls to the
                    // default case and loops back to DoEvents; since the event auto-resets, a
                    // successful wait also clears the signal.
                    uint retVal = MsgWaitForMultipleObjects(1, handle, false, RemainingTimeout(millisecondsTimeout, startTime), QS_ALLINPUT);

                    switch (retVal)
                    {
                        case WAIT_OBJECT_0:
                        case WAIT_ABANDONED_0:
                            //待っていたSignalが非シグナル状態になった
                            return true;
                        default:
                            if (retVal == WAIT_TIMEOUT || retVal == WAIT_FAILED)
                            {
                                //タイムアウト発生.
                                return false;
                            }
                            //たぶん、SystemがUI Threadに送ったメッセージ。それを処理する
                            break;
                    }

                }
            }
            else
            {
                //Working ThreadからのBlockingな呼び出し

                IntPtr[] handle = new IntPtr[1];
                handle[0] = _waitHandle;

                DateTime startTime = DateTime.Now;

                while (true)
                {
                    // Runs the worker's pending work on every pass; a false result ends the wait
                    // with false, just as a timeout does.
                    bool result = core.Invoke();

                    if (!result)
                    {
                        return false;
                    }

                    // Waits at most 1 ms so core.Invoke runs again soon; a 50 ms timeout thus
                    // means roughly 50 passes, each checking the elapsed time.
                    uint retVal = MsgWaitForMultipleObjects(1, handle, false, 1, QS_ALLINPUT);

                    switch (retVal)
                    {
                        case WAIT_OBJECT_0:
                        case WAIT_ABANDONED_0:
                            //待っていたSignalが非シグナル状態になった
                            return true;
                        default:
                            if (retVal == WAIT_TIMEOUT)
                            {
                                //1ミリ秒経過. 規定のタイムアウト時間に達していなければぐるぐるする
                                if (millisecondsTimeout != -1)
                                {
                                    if ((DateTime.Now - startTime).TotalMilliseconds >= millisecondsTimeout)
                                    {
                                        //タイムアウトが経過した
                                        return false;
                                    }
                                    break;
                                }

                            }
                            else if (retVal == WAIT_FAILED)
                            {
                                //例外発生?
                                return false;
                            }

                            // A message arrival lands here and starts the next pass; this path
                            // does not pump messages.
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Releases one waiter and the event resets itself; with no waiter the signal stays set
        /// until a wait consumes it or NonSignal clears it.
        /// </summary>
        public bool Signal()
        {
            return SetEvent(_waitHandle);
        }

        public bool NonSignal()
        {
            return ResetEvent(_waitHandle);
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            CloseHandle(_waitHandle);
            _waitHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Every element must be an EventWait, since the cast throws for any other IEventWait.
        /// Returns the index of a signaled handle or, for an abandoned one, that index too. Unlike
        /// Wait, it pumps with DoEvents whatever the thread.
        /// </summary>
        public int WaitForAny(IEventWait [] waits, int millisecondsTimeout)
        {
            IntPtr [] handleArray = new IntPtr[waits.Length];
            
            for (int i = 0 ; i < waits.Length ; i ++)
            {
                handleArray[i] = ((EventWait)waits[i])._waitHandle;
            }

            uint waitCount = (uint)handleArray.Length;
            DateTime startTime = DateTime.Now;
            while (true)
            {
                uint waitResult = MsgWaitForMultipleObjects(waitCount, handleArray, false, RemainingTimeout(millisecondsTimeout, startTime), QS_ALLINPUT);

                if (WAIT_OBJECT_0 <= waitResult && waitResult < WAIT_OBJECT_0 + waitCount)
                {
                    return (int)waitResult;
                }
                else if (WAIT_ABANDONED_0 <= waitResult && waitResult < WAIT_ABANDONED_0 + waitCount)
                {
                    return ((int)waitResult) - ((int)WAIT_ABANDONED_0);
                }
                else if (waitResult == WAIT_TIMEOUT || waitResult == WAIT_FAILED)
                {
                    // Timeout and failure both return 258, so callers cannot tell them apart.
                    return (int)WAIT_TIMEOUT;
                }
                else
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        #endregion

        /// <summary>
        /// The part of millisecondsTimeout not yet spent since startTime, never below 0; -1
        /// (infinite) stays -1. Each pass of a wait loop waits only this long, so messages that
        /// wake the loop do not extend the caller's timeout.
        /// </summary>
        private static int RemainingTimeout(int millisecondsTimeout, DateTime startTime)
        {
            if (millisecondsTimeout == -1)
            {
                return millisecondsTimeout;
            }
            // Example: a 1000 ms timeout gives 700 after 300 ms and 0 after 1200 ms, which makes
            // the next wait return at once.
            int remaining = millisecondsTimeout - (int)(DateTime.Now - startTime).TotalMilliseconds;
            return remaining < 0 ? 0 : remaining;
        }
    }
}
