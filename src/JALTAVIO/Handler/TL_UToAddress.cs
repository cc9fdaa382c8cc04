namespace IxreTia.JALTAVIO.Handler {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TL_UToAddress", Namespace="http://schemas.datacontract.org/2004/07/JALTAVIOService.DataMember")]
    [System.SerializableAttribute()]
    public class TL_UToAddress : object {
    }
}
