namespace WinRT_ConsumerLongPollingSample.WSPOSReferProxy
{
    using System.Collections.ObjectModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="FontTypefaceList", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName="FontTypeface")]
    public class FontTypefaceList : System.Collections.ObjectModel.ObservableCollection<string> {
        public FontTypefaceList()
        {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CharacterSetList", Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ItemName="CharacterSet")]
    public class CharacterSetList : System.Collections.ObjectModel.ObservableCollection<int> {
        public CharacterSetList()
        {
        }
    }
}
