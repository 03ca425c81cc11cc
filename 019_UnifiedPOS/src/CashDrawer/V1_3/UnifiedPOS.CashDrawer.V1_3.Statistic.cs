/*
 * One statistic as a name and a value, both strings, so numeric values travel as text and the
 * reader must parse them.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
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
