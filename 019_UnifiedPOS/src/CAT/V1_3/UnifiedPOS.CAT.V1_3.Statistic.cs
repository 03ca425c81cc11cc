/*
 * One statistic as a name and a value, both strings, serialized as data members. A member missing
 * from the input is left null.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class Statistic {
		private string name;
		private string statisticValue;
		[DataMember]
		public string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}
		[DataMember]
		public string Value {
			get {
				return statisticValue;
			}
			set {
				statisticValue = value;
			}
		}
	}
}
