using System;
using System.Collections.Generic;

using Microsoft.PointOfService;

namespace TorteRo.Common
{
	/// <summary>
	/// State kept for each consumer session: the open device, its event flow, its timeouts, and the
	/// temp files to remove on close.
	/// </summary>
	public interface ISessionContext
	{
		string ConsumerID { get; }


		PosDevice Device { get; set; }

		string DeviceName { get; set; }


		event EventHandler<DataEventArgs> ServiceDataEvent;

		event EventHandler<DirectIOEventArgs> ServiceDirectIOEvent;

		event EventHandler<DeviceErrorEventArgs> ServiceErrorEvent;

		event EventHandler<OutputCompleteEventArgs> ServiceOutputCompleteEvent;

		event EventHandler<StatusUpdateEventArgs> ServiceStatusUpdateEvent;

		event EventHandler<TransitionEventArgs> ServiceTransitionEvent;


		/// <summary>
		/// The signatures match the PosDevice event types, with one handler for each Service*Event
		/// declared above.
		/// </summary>
		void DeviceDataEventHandler( object sender, DataEventArgs e );

		void DeviceDirectIOEventHandler( object sender, DirectIOEventArgs e );

		void DeviceErrorEventHandler( object sender, DeviceErrorEventArgs e );

		void DeviceOutputCompleteEventHandler( object sender, OutputCompleteEventArgs e );

		void DeviceStatusUpdateEventHandler( object sender, StatusUpdateEventArgs e );

		void DeviceTransitionEventHandler( object sender, TransitionEventArgs e );




		object ConsumerEventPort { get; }

		DateTime LastAccessDateTime { get; set; }
		
		/// <summary>
		/// Separate IEventWait signals for the event polling steps. DeviceEventArgs and
		/// DeviceEventResponse below hold the data passed along with them.
		/// </summary>
		IEventWait DeviceEventHappened { get; }

		IEventWait SetEventResponseCalled { get; }

		/// <summary>
		/// Event for whether to assume that the Consumer called OtherPollForUPOSEvent instead.
		/// </summary>
		IEventWait OtherPollForUPOSEventCalled { get; }

		IEventWait PreviousPollForUPOSEventEnded { get; }

		/// <summary>
		/// Typed as object so that any of the PosDevice event argument types fits.
		/// </summary>
		object DeviceEventArgs { get; set; }

		object DeviceEventResponse { get; set; }

		bool IsPollingNow { get; set; }




		/// <summary>
		/// Closed Flag.
		/// Validate in EventHappened method.
		/// </summary>
		bool IsClosed { get; set; }

		/// <summary>
		/// Holds the single STA thread that runs this session's device calls one at a time.
		/// </summary>
		WorkerThreadHolder DeviceThread { get; set; }

		// Session time out.
		int ProviderSessionTimeout { get; set; }

		// Event polling wait time out.
		int EventPollingTimeout { get; set; }

		// Event response wait time out.
		int EventResponseTimeout { get; set; }
        

		// Temp file list fo DirectIO.
		IList<string> TempFileNamesForDeleteWhenCloseDevice { get; }

		// FileUpload UriPair List.
		Queue<TempFileUploadUriPair> TempFileUploadUriPairs { get; }

		bool UPOSEventHandlingOnGoing { get; set; }

		bool CallClearInputProperties { get; set; }

        // Whether OK to throw an event to the host.
		// True : OPOS Device.Enabled
		// True : UPOS Device.DataEventEnabled
		bool SetDataEventEnabled { get; set; }

		IList<string> EventRequestProperties { get; set; }

		bool IsLegacySO { get; set; }

		// Non UTF-8 conversion processing execution flag.
		bool CodePageConversion { get; set; }
	}
}
