/*
 * Accepts a consumer's answer to a pending magnetic stripe reader event, checks session IDs, shuts
 * down a session's device, and reads and writes the device's BinaryConversion property.
 * SetEventResponse checks the response against the event args stored in the session context. It
 * copies any reply data into that context, then signals SetEventResponseCalled. Property access
 * runs inside a delegate handed to the session's DeviceThread.ExecuteOnWorkerThread. A
 * PosControlException raised there becomes a FaultException<UposException> through the Convert
 * table. CloseSessionResources closes and unhooks the device through DisposeDevice before passing
 * the event handlers to CloseSessionBase.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using Microsoft.PointOfService;
using UnifiedPOS.MSREvents.V1_3;
using UnifiedPOS.MSR.V1_3;
using TorteRo.Common;
using ErrorCode = UnifiedPOS.MSR.V1_3.ErrorCode;
using ControlState = Microsoft.PointOfService.ControlState;
using MSREvent = UnifiedPOS.MSREvents.V1_3.MSREvent;
namespace TorteRo.MSR
{
    public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior , UnifiedPOS.MSR.V1_3.MSR
    {
		#region original code

            /// <summary>
            ///    Specifies the parameters to respond the event.
            /// </summary>
            public virtual void SetEventResponse( string ConsumerID , MSREventResponse Response )
            {
                // Every exception in this block, including the faults thrown below, is logged by
                // the catch at the end and then rethrown unchanged.
                try
                {
                    ISessionContext sessionContext = GetSessionContext( ConsumerID );
                    // Event responses are accepted only from sessions with no consumer event port.
                    // A session that has one set gets a "bi-direction mode." fault and nothing is
                    // signalled.
                    if ( sessionContext.ConsumerEventPort != null )
                        throw new FaultException<UposException>
                        (
                            new UposException()
                            {
                                ErrorCode = ErrorCode.Failure
                            }
                            , "bi-direction mode."
                            , new FaultCode( "Server" )
                        );
                    // Only the first non-null member of Response is used, in the order DirectIO,
                    // Data, DataContained, Error, StatusUpdate. If all are null, the final else
                    // throws "Invalid EventResponse argument." Each branch first checks that the
                    // stored DeviceEventArgs has the matching type, then that the IDs match. So a
                    // response carrying EventID 4 while the stored event has EventId 5 fails with
                    // "Invalid EventID."
                    if ( Response.DirectIOEventResponse != ( DirectIOEventResponse )null )
                    {
                        // A null DeviceEventArgs also fails the is test, so answering when no
                        // event is stored gives "Invalid Operation." rather than a null reference
                        // error.
                        if ( sessionContext.DeviceEventArgs is DirectIOEventArgs == false )
                            throw new FaultException<UposException>
                            (
                                new UposException()
                                {
                                    ErrorCode = ErrorCode.Failure
                                }
                                , "Invalid Operation."
                                , new FaultCode( "Server" )
                            );
                        if ( Response.DirectIOEventResponse.EventID != ( ( DirectIOEventArgs )sessionContext.DeviceEventArgs ).EventId )
                            throw new FaultException<UposException>
                            (
                                new UposException()
                                {
                                    ErrorCode = ErrorCode.Failure
                                }
                                , "Invalid EventID."
                                , new FaultCode( "Server" )
                            );
                        // The DirectIO reply data is stored as the session's DeviceEventResponse
                        // before the signal below.
                        sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                    }
                    else
                        if ( Response.DataEventResponse != ( DataEventResponse )null )
                        {
                            // A plain data response is only validated here. Nothing from it is
                            // copied into the session context.
                            if ( sessionContext.DeviceEventArgs is DataEventArgs == false )
                                throw new FaultException<UposException>
                                (
                                    new UposException()
                                    {
                                        ErrorCode = ErrorCode.Failure
                                    }
                                    , "Invalid Operation."
                                    , new FaultCode( "Server" )
                                );
                            if ( Response.DataEventResponse.EventID != ( ( DataEventArgs )sessionContext.DeviceEventArgs ).EventId )
                                throw new FaultException<UposException>
                                (
                                    new UposException()
                                    {
                                        ErrorCode = ErrorCode.Failure
                                    }
                                    , "Invalid EventID."
                                    , new FaultCode( "Server" )
                                );
                        }
                        else
                            if ( Response.DataContainedEventResponse != ( DataContainedEventResponse )null )
                            {
                                // DataContained responses are checked against DataEventArgs, the
                                // same event type that plain data responses are checked against.
                                if ( sessionContext.DeviceEventArgs is DataEventArgs == false )
                                    throw new FaultException<UposException>
                                    (
                                        new UposException()
                                        {
                                            ErrorCode = ErrorCode.Failure
                                        }
                                        , "Invalid Operation."
                                        , new FaultCode( "Server" )
                                    );
                                if ( Response.DataContainedEventResponse.EventID != ( ( DataEventArgs )sessionContext.DeviceEventArgs ).EventId )
                                    throw new FaultException<UposException>
                                    (
                                        new UposException()
                                        {
                                            ErrorCode = ErrorCode.Failure
                                        }
                                        , "Invalid EventID."
                                        , new FaultCode( "Server" )
                                    );
                                // Both flags are copied from the response into the session
                                // context. Nothing else is stored in this branch, and
                                // DeviceEventResponse is left as it was.
                                sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                                sessionContext.SetDataEventEnabled= Response.DataContainedEventResponse.SetDataEventEnabled;
                                
                            }
                            else
                                if ( Response.ErrorEventResponse != ( DeviceErrorEventResponse )null )
                                {
                                    if ( sessionContext.DeviceEventArgs is DeviceErrorEventArgs == false )
                                        throw new FaultException<UposException>
                                        (
                                            new UposException()
                                            {
                                                ErrorCode = ErrorCode.Failure
                                            }
                                            , "Invalid Operation."
                                            , new FaultCode( "Server" )
                                        );
                                    if ( Response.ErrorEventResponse.EventID != ( ( DeviceErrorEventArgs )sessionContext.DeviceEventArgs ).EventId )
                                        throw new FaultException<UposException>
                                        (
                                            new UposException()
                                            {
                                                ErrorCode = ErrorCode.Failure
                                            }
                                            , "Invalid EventID."
                                            , new FaultCode( "Server" )
                                        );
                                    // The error response goes into the same DeviceEventResponse
                                    // field that DirectIO data uses. What that field holds
                                    // therefore depends on which kind of event is pending.
                                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                                }
                                else
                                    if ( Response.StatusUpdateEventResponse != ( StatusUpdateEventResponse )null )
                                    {
                                        // A status update response is only validated. Nothing from
                                        // it is stored.
                                        if ( sessionContext.DeviceEventArgs is StatusUpdateEventArgs == false )
                                            throw new FaultException<UposException>
                                            (
                                                new UposException()
                                                {
                                                    ErrorCode = ErrorCode.Failure
                                                }
                                                , "Invalid Operation."
                                                , new FaultCode( "Server" )
                                            );
                                        if ( Response.StatusUpdateEventResponse.EventID != ( ( StatusUpdateEventArgs )sessionContext.DeviceEventArgs ).EventId )
                                            throw new FaultException<UposException>
                                            (
                                                new UposException()
                                                {
                                                    ErrorCode = ErrorCode.Failure
                                                }
                                                , "Invalid EventID."
                                                , new FaultCode( "Server" )
                                            );
                                    }
                                    else
                                        throw new FaultException<UposException>
                                        (
                                            new UposException()
                                            {
                                                ErrorCode = ErrorCode.Failure
                                            }
                                            , "Invalid EventResponse argument."
                                            , new FaultCode( "Server" )
                                        );
                    // This is reached only after one branch has passed both of its checks. Any
                    // fault above skips the signal, so a rejected response does not release the
                    // event.
                    sessionContext.SetEventResponseCalled.Signal();

                }
                catch ( Exception Error )
                {
                    // The bare throw keeps the original stack trace. PosControlException is not
                    // converted here, unlike in the property accessors.
                    LogWriteLineException( MethodBase.GetCurrentMethod() , Error );
                    throw;
                }
            }

            #region ServiceProviderBehaviorBase members redefine

            /// <summary>
            /// Only delegates to the base; this class adds no cleanup of its own.
            /// </summary>
            public override void Dispose()
            {
                base.Dispose();
            }

            /// <summary>
            /// The ID's form is checked first with IsValidSessionID; an invalid ID fails whatever
            /// throwWhenExistId is. With throwWhenExistId true, an ID that already belongs to a
            /// session is rejected as duplicated. With false, the ID must belong to an existing
            /// session.
            /// </summary>
            protected override void ValidateSessionID( string consumerID , bool throwWhenExistId )
            {
                if ( IsValidSessionID( consumerID ) == false )
                    throw new FaultException<UposException>
                    (
                        new UposException()
                        {
                            ErrorCode = ErrorCode.Failure
                        }
                        , "Invalid sessionID."
                        , new FaultCode( "Server" )
                    );
                if ( throwWhenExistId == true )
                {
                    if ( IsExistSession( consumerID ) == true )
                        throw new FaultException<UposException>
                        (
                            new UposException()
                            {
                                ErrorCode = ErrorCode.Failure
                            }
                            , "Duplicated sessionID."
                            , new FaultCode( "Server" )
                        );
                }
                else
                {
                    if ( IsExistSession( consumerID ) == false )
                        throw new FaultException<UposException>
                        (
                            new UposException()
                            {
                                ErrorCode = ErrorCode.Failure
                            }
                            , "Not Active sessionID."
                            , new FaultCode( "Server" )
                        );
                }
            }

            /// <summary>
            /// The device is closed before CloseSessionBase runs. The transition handler, which
            /// OpenSession does not hook, is passed as null.
            /// </summary>
            protected override void CloseSessionResources( ISessionContext sessionContext )
            {
                // DisposeDevice runs first, so the device's event handlers are unsubscribed and
                // the device is closed before CloseSessionBase receives the session's handler
                // methods.
                DisposeDevice( sessionContext );
                CloseSessionBase( sessionContext
                    , SessionContext_ServiceDataEvent
                    , SessionContext_ServiceDirectIOEvent
                    , SessionContext_ServiceErrorEvent
                    , SessionContext_ServiceOutputCompleteEvent
                    , SessionContext_ServiceStatusUpdateEvent
                    , null );
            }

            #endregion

            /// <summary>
            /// Returns early when there is no device or it is already Closed. In the Closed case
            /// sessionContext.Device is left set, and the temporary files are not deleted.
            /// Otherwise the steps run in a fixed order: freeze events, wait for running handlers,
            /// close, unsubscribe the four handlers, clear Device, delete temporary files.
            /// </summary>
            protected virtual void DisposeDevice( ISessionContext sessionContext )
            {
                if ( sessionContext.Device == ( PosDevice )null )
                    return;
                Msr Device = ConcretizationDevice( sessionContext.Device );
                if ( Device.State == ControlState.Closed )
                    return;
                // Freezing events comes first so the wait below is not racing new deliveries from
                // the device.
                Device.FreezeEvents = true;
                // Close is called only after WaitForEventHandlerReturned comes back, so the device
                // is not closed under a handler that is still running.
                WaitForEventHandlerReturned( sessionContext );
                Device.Close();
                Device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
                Device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
                Device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
                Device.DataEvent -= sessionContext.DeviceDataEventHandler;
                // With Device null, any later ConcretizationDevice call for this session throws a
                // Closed PosControlException. The property accessors then report that as a fault.
                sessionContext.Device = null;
                DeleteAsyncTemporaryFiles( sessionContext );
            }

            /// <summary>
            /// A null device raises a Closed PosControlException. A non-null device of another type
            /// yields null from the as-cast instead of an exception.
            /// </summary>
            protected virtual Msr ConcretizationDevice( PosDevice device )
            {
                if ( device == ( PosDevice )null )
                    throw new PosControlException( "Closed" , Microsoft.PointOfService.ErrorCode.Closed );
                return device as Msr;
            }

            /// <summary>
            /// Returns null when the object is not an MSREvent, instead of throwing.
            /// </summary>
            protected virtual MSREvent ConcretizationConsumerEventPort( object deviceEvent )
            {
                return deviceEvent as MSREvent;
            }

            #endregion

            #region generate

            /// <param name="consumerID">consumer id</param>
            public int GetBinaryConversion( string consumerID )
            {
                try
                {
                    // The delegate writes this captured local, and its value is returned after
                    // ExecuteOnWorkerThread comes back.
                    int Temporary = 0;
                    ISessionContext sessionContext = GetSessionContext( consumerID );
                    sessionContext.DeviceThread.ExecuteOnWorkerThread( delegate()
                    {
                        // The BinaryConversion enum value is returned to the consumer as its
                        // underlying int.
                        Temporary = (int)ConcretizationDevice( sessionContext.Device ).BinaryConversion;
                    } );
                    return Temporary;
                }
                catch ( PosControlException error )
                {
                    LogWriteLineException( MethodBase.GetCurrentMethod() , error );
                    // Convert maps the Microsoft.PointOfService error code to the UnifiedPOS
                    // ErrorCode. ErrorCodeExtended and the message are passed through unchanged.
                    // No FaultCode is given here, unlike the faults raised in SetEventResponse.
                    throw new FaultException<UposException>
                    (
                        new UposException()
                        {
                            ErrorCode = ( ErrorCode )Convert[ error.ErrorCode ]
                            , ErrorCodeExtended = error.ErrorCodeExtended
                        }
                        , error.Message
                    );
                }
                catch ( Exception error )
                {
                    // Exceptions other than PosControlException are rethrown as they are, after
                    // logging.
                    LogWriteLineException( MethodBase.GetCurrentMethod() , error );
                    throw;
                }
            }

            /// <param name="consumerID">consumer id</param>
            /// <param name="binaryConversion">property value</param>
            public void SetBinaryConversion( string consumerID , int binaryConversion )
            {
                try
                {
                    ISessionContext sessionContext = GetSessionContext( consumerID );
                    sessionContext.DeviceThread.ExecuteOnWorkerThread( delegate()
                    {
                        // The int received from the consumer is cast back to the BinaryConversion
                        // enum on the worker thread before it is assigned to the device.
                        ConcretizationDevice( sessionContext.Device ).BinaryConversion = (BinaryConversion )binaryConversion;
                    } );
                }
                catch ( PosControlException error )
                {
                    LogWriteLineException( MethodBase.GetCurrentMethod() , error );
                    // This is the same translation as in GetBinaryConversion: the mapped
                    // ErrorCode, ErrorCodeExtended and the message.
                    throw new FaultException<UposException>
                    (
                        new UposException()
                        {
                            ErrorCode = ( ErrorCode )Convert[ error.ErrorCode ]
                            , ErrorCodeExtended = error.ErrorCodeExtended
                        }
                        , error.Message
                    );
                }
                catch ( Exception error )
                {
                    LogWriteLineException( MethodBase.GetCurrentMethod() , error );
                    throw;
                }
            }

            #endregion

            #region explicit interface

            /// <summary>
            /// The explicit interface member just forwards to the base class implementation.
            /// </summary>
            string UnifiedPOS.MSR.V1_3.MSR.GenerateConsumerID()
            {
                return base.GenerateConsumerID();
            }

            #endregion
    }
}
