/*
 * Declares the WCF event operations a Biometrics provider calls on a consumer, each starting with
 * ConsumerID, Source, EventID and TimeStamp. Every operation fixes its own Action and ReplyAction
 * strings. None is marked one-way, so even the void ones make the provider wait for an empty
 * reply.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.BiometricsEvents.V1_3
{
	/// <summary>
	/// Event contract a consumer serves at the EndpointAddress it passes to OpenSession; the
	/// provider calls it for each device event, with the consumer's ConsumerID.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/")]
	public interface BiometricsEvent
	{
		/// <summary>
		/// Sent instead of DataEvent when the consumer asked for event properties.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/DataContainedEventResponse")]
		DataContainedEventData DataContainedEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status,
			ParameterList Parameters);

		/// <summary>
		/// Carries only Status, with no ParameterList, unlike DataContainedEvent above.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/DataEventResponse")]
		void DataEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status);

		/// <summary>
		/// Obj is typed object, so its runtime type must be known to the serializer, or the call
		/// fails. The returned DirectIOData carries the consumer's Data and Obj back in the reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/DirectIOEventResponse")]
		DirectIOData DirectIOEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int EventNumber,
			int Data,
			object Obj);

		/// <summary>
		/// The consumer picks its answer by returning one ErrorResponse value, which is separate
		/// from the ErrorResponse argument it receives.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/ErrorEventResponse")]
		ErrorResponse ErrorEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			ErrorCode ErrorCode,
			int ErrorCodeExtended,
			ErrorLocus ErrorLocus,
			ErrorResponse ErrorResponse);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/BiometricsEvents/StatusUpdateEventResponse")]
		void StatusUpdateEvent(
			string ConsumerID,
			string Source,
			int EventID,
			DateTime TimeStamp,
			int Status);
	}
}
