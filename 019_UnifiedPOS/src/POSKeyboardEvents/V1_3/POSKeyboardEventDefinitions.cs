using System.ServiceModel;

namespace UnifiedPOS.POSKeyboardEvents.V1_3
{
}
