namespace IxreTia.JALTAVIO.Handler {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SC_Result", Namespace="http://schemas.datacontract.org/2004/07/JALTAVIOService.DataMember")]
    [System.SerializableAttribute()]
    public class SC_Result : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DownurlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KFenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaswsordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StateField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Downurl {
            get {
                return this.DownurlField;
            }
            set {
                if ((object.ReferenceEquals(this.DownurlField, value) != true)) {
                    this.DownurlField = value;
                    this.RaisePropertyChanged("Downurl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KFen {
            get {
                return this.KFenField;
            }
            set {
                if ((this.KFenField.Equals(value) != true)) {
                    this.KFenField = value;
                    this.RaisePropertyChanged("KFen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Paswsord {
            get {
                return this.PaswsordField;
            }
            set {
                if ((object.ReferenceEquals(this.PaswsordField, value) != true)) {
                    this.PaswsordField = value;
                    this.RaisePropertyChanged("Paswsord");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int State {
            get {
                return this.StateField;
            }
            set {
                if ((this.StateField.Equals(value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
