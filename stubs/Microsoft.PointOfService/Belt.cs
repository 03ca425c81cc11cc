// Stands in for POS for .NET's Belt as a simulated device: a conveyor belt kept in memory. Moves,
// stops and item count changes are written to simulator/Belt.out; a belt moving with
// AutoStopForward (AutoStopBackward) set stops by itself after AutoStopForwardDelayTime
// (AutoStopBackwardDelayTime) milliseconds and reports the stop as a StatusUpdateEvent.
using System.Threading;

namespace Microsoft.PointOfService
{
    public enum BeltDirection { Forward = 1, Backward = 2 }

    public enum BeltMotionStatus { Forward = 1, Backward = 2, Stopped = 3, Emergency = 4, MotorFault = 5 }

    public class Belt : PosCommon
    {
        /// <summary>StatusUpdateEvent status of an automatic stop (UnifiedPOS BELT_SUE_AUTO_STOP_FORWARD, _BACKWARD).</summary>
        public const int StatusAutoStopForward = 1;
        public const int StatusAutoStopBackward = 2;

        private const int SpeedSteps = 3;

        private readonly object motion = new object();
        private BeltMotionStatus motionStatus = BeltMotionStatus.Stopped;
        private bool autoStopForward, autoStopBackward;
        private int autoStopForwardDelayTime, autoStopBackwardDelayTime, forwardItemCount, backwardItemCount, moveToken;

        public Belt() : base("BeltSimulator") { }

        /// <summary>
        /// Every capability here is fixed: each Cap flag is true and both directions have three
        /// speed steps. In POS for .NET these members are abstract, and each service object reports
        /// what its own device supports.
        /// </summary>
        public bool CapAutoStopForward { get { VerifyOpen(); return true; } }

        public bool CapAutoStopBackward { get { VerifyOpen(); return true; } }

        public bool CapAutoStopForwardItemCount { get { VerifyOpen(); return true; } }

        public bool CapAutoStopBackwardItemCount { get { VerifyOpen(); return true; } }

        public bool CapLightBarrierForward { get { VerifyOpen(); return true; } }

        public bool CapLightBarrierBackward { get { VerifyOpen(); return true; } }

        public bool CapMoveBackward { get { VerifyOpen(); return true; } }

        public bool CapSecurityFlapForward { get { VerifyOpen(); return true; } }

        public bool CapSecurityFlapBackward { get { VerifyOpen(); return true; } }

        public int CapSpeedStepsForward { get { VerifyOpen(); return SpeedSteps; } }

        public int CapSpeedStepsBackward { get { VerifyOpen(); return SpeedSteps; } }

        /// <summary>The simulated belt has no items at its light barriers and closed flaps.</summary>
        public bool LightBarrierForwardInterrupted { get { VerifyOpen(); return false; } }

        public bool LightBarrierBackwardInterrupted { get { VerifyOpen(); return false; } }

        public bool SecurityFlapForwardOpened { get { VerifyOpen(); return false; } }

        public bool SecurityFlapBackwardOpened { get { VerifyOpen(); return false; } }

        public BeltMotionStatus MotionStatus
        {
            get { VerifyOpen(); lock (motion) { return motionStatus; } }
        }

        public bool AutoStopForward
        {
            get { VerifyOpen(); return autoStopForward; }
            set { VerifyEnabled(); autoStopForward = value; }
        }

        public bool AutoStopBackward
        {
            get { VerifyOpen(); return autoStopBackward; }
            set { VerifyEnabled(); autoStopBackward = value; }
        }

        public int AutoStopForwardDelayTime
        {
            get { VerifyOpen(); return autoStopForwardDelayTime; }
            set { VerifyEnabled(); autoStopForwardDelayTime = CheckDelay(value); }
        }

        public int AutoStopBackwardDelayTime
        {
            get { VerifyOpen(); return autoStopBackwardDelayTime; }
            set { VerifyEnabled(); autoStopBackwardDelayTime = CheckDelay(value); }
        }

        public int AutoStopForwardItemCount
        {
            get { VerifyOpen(); lock (motion) { return forwardItemCount; } }
        }

        public int AutoStopBackwardItemCount
        {
            get { VerifyOpen(); lock (motion) { return backwardItemCount; } }
        }

        public void MoveForward(int speed)
        {
            Move(BeltMotionStatus.Forward, speed, autoStopForward, autoStopForwardDelayTime, StatusAutoStopForward);
        }

        public void MoveBackward(int speed)
        {
            Move(BeltMotionStatus.Backward, speed, autoStopBackward, autoStopBackwardDelayTime, StatusAutoStopBackward);
        }

        public void StopBelt()
        {
            VerifyEnabled();
            lock (motion) { Stop(); }
            WriteOutput("StopBelt");
        }

        /// <summary>Brings the belt back to its stopped state, as after an emergency stop or motor fault.</summary>
        public void ResetBelt()
        {
            VerifyEnabled();
            lock (motion) { Stop(); }
            WriteOutput("ResetBelt");
        }

        public void AdjustItemCount(BeltDirection direction, int count)
        {
            VerifyEnabled();
            int total;
            lock (motion)
            {
                if (direction == BeltDirection.Forward) total = forwardItemCount += count;
                else total = backwardItemCount += count;
            }
            WriteOutput("AdjustItemCount " + direction + " " + count + " = " + total);
        }

        public void ResetItemCount(BeltDirection direction)
        {
            VerifyEnabled();
            lock (motion)
            {
                if (direction == BeltDirection.Forward) forwardItemCount = 0;
                else backwardItemCount = 0;
            }
            WriteOutput("ResetItemCount " + direction);
        }

        public override void Close()
        {
            lock (motion) { Stop(); }
            base.Close();
        }

        private void Move(BeltMotionStatus direction, int speed, bool autoStop, int delay, int stopStatus)
        {
            VerifyEnabled();
            if (speed < 1 || speed > SpeedSteps)
            {
                throw new PosControlException("Speed must be 1 to " + SpeedSteps + ".", ErrorCode.Illegal);
            }
            int token;
            lock (motion)
            {
                motionStatus = direction;
                token = ++moveToken;
            }
            WriteOutput("Move" + direction + " " + speed);
            if (!autoStop) return;
            new Thread(() =>
            {
                Thread.Sleep(delay);
                lock (motion)
                {
                    // A later move, stop or close has taken over.
                    if (token != moveToken) return;
                    Stop();
                }
                WriteOutput("AutoStop" + direction);
                QueueEvent(new StatusUpdateEventArgs(stopStatus));
            }) { IsBackground = true, Name = "Belt simulator auto stop" }.Start();
        }

        private void Stop()
        {
            motionStatus = BeltMotionStatus.Stopped;
            moveToken++;
        }

        private static int CheckDelay(int value)
        {
            if (value < 0) throw new PosControlException("The delay time must not be negative.", ErrorCode.Illegal);
            return value;
        }
    }
}
