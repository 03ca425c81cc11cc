using System;
using TorteRo.Common;
using LD = UnifiedPOS.LineDisplay;

namespace TorteRo.LineDisplay
{
	public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, LD.V1_3.LineDisplay, IDisposable
	{
	}
}
