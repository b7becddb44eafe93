namespace Business.ServiceMobile {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TiposCoresIdiomasWebServiceWrapper", Namespace="http://tempuri.org/")]
    public partial class TiposCoresIdiomasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDTIPOCORField;
        
        private int IDIDIOMAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESCRICAOField;
        
        private System.DateTime DATAATUALIZACAOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDTIPOCOR {
            get {
                return this.IDTIPOCORField;
            }
            set {
                if ((this.IDTIPOCORField.Equals(value) != true)) {
                    this.IDTIPOCORField = value;
                    this.RaisePropertyChanged("IDTIPOCOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int IDIDIOMA {
            get {
                return this.IDIDIOMAField;
            }
            set {
                if ((this.IDIDIOMAField.Equals(value) != true)) {
                    this.IDIDIOMAField = value;
                    this.RaisePropertyChanged("IDIDIOMA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DESCRICAO {
            get {
                return this.DESCRICAOField;
            }
            set {
                if ((object.ReferenceEquals(this.DESCRICAOField, value) != true)) {
                    this.DESCRICAOField = value;
                    this.RaisePropertyChanged("DESCRICAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime DATAATUALIZACAO {
            get {
                return this.DATAATUALIZACAOField;
            }
            set {
                if ((this.DATAATUALIZACAOField.Equals(value) != true)) {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GruposCoresWebServiceWrapper", Namespace="http://tempuri.org/")]
    public partial class GruposCoresWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDGRUPOCORField;
        
        private System.DateTime DATAATUALIZACAOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDGRUPOCOR {
            get {
                return this.IDGRUPOCORField;
            }
            set {
                if ((this.IDGRUPOCORField.Equals(value) != true)) {
                    this.IDGRUPOCORField = value;
                    this.RaisePropertyChanged("IDGRUPOCOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.DateTime DATAATUALIZACAO {
            get {
                return this.DATAATUALIZACAOField;
            }
            set {
                if ((this.DATAATUALIZACAOField.Equals(value) != true)) {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GruposCoresIdiomasWebServiceWrapper", Namespace="http://tempuri.org/")]
    public partial class GruposCoresIdiomasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDGRUPOCORField;
        
        private int IDIDIOMAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESCRICAOField;
        
        private System.DateTime DATAATUALIZACAOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDGRUPOCOR {
            get {
                return this.IDGRUPOCORField;
            }
            set {
                if ((this.IDGRUPOCORField.Equals(value) != true)) {
                    this.IDGRUPOCORField = value;
                    this.RaisePropertyChanged("IDGRUPOCOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDIDIOMA {
            get {
                return this.IDIDIOMAField;
            }
            set {
                if ((this.IDIDIOMAField.Equals(value) != true)) {
                    this.IDIDIOMAField = value;
                    this.RaisePropertyChanged("IDIDIOMA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DESCRICAO {
            get {
                return this.DESCRICAOField;
            }
            set {
                if ((object.ReferenceEquals(this.DESCRICAOField, value) != true)) {
                    this.DESCRICAOField = value;
                    this.RaisePropertyChanged("DESCRICAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime DATAATUALIZACAO {
            get {
                return this.DATAATUALIZACAOField;
            }
            set {
                if ((this.DATAATUALIZACAOField.Equals(value) != true)) {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TiposFormulasWebServiceWrapper", Namespace="http://tempuri.org/")]
    public partial class TiposFormulasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDTIPOFORMULAField;
        
        private int USOINTERNOField;
        
        private System.DateTime DATAATUALIZACAOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDTIPOFORMULA {
            get {
                return this.IDTIPOFORMULAField;
            }
            set {
                if ((this.IDTIPOFORMULAField.Equals(value) != true)) {
                    this.IDTIPOFORMULAField = value;
                    this.RaisePropertyChanged("IDTIPOFORMULA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int USOINTERNO {
            get {
                return this.USOINTERNOField;
            }
            set {
                if ((this.USOINTERNOField.Equals(value) != true)) {
                    this.USOINTERNOField = value;
                    this.RaisePropertyChanged("USOINTERNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.DateTime DATAATUALIZACAO {
            get {
                return this.DATAATUALIZACAOField;
            }
            set {
                if ((this.DATAATUALIZACAOField.Equals(value) != true)) {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TiposFormulasIdiomasWebServiceWrapper", Namespace="http://tempuri.org/")]
    public partial class TiposFormulasIdiomasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDTIPOFORMULAField;
        
        private int IDIDIOMAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESCRICAOField;
        
        private System.DateTime DATAATUALIZACAOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDTIPOFORMULA {
            get {
                return this.IDTIPOFORMULAField;
            }
            set {
                if ((this.IDTIPOFORMULAField.Equals(value) != true)) {
                    this.IDTIPOFORMULAField = value;
                    this.RaisePropertyChanged("IDTIPOFORMULA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int IDIDIOMA {
            get {
                return this.IDIDIOMAField;
            }
            set {
                if ((this.IDIDIOMAField.Equals(value) != true)) {
                    this.IDIDIOMAField = value;
                    this.RaisePropertyChanged("IDIDIOMA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DESCRICAO {
            get {
                return this.DESCRICAOField;
            }
            set {
                if ((object.ReferenceEquals(this.DESCRICAOField, value) != true)) {
                    this.DESCRICAOField = value;
                    this.RaisePropertyChanged("DESCRICAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime DATAATUALIZACAO {
            get {
                return this.DATAATUALIZACAOField;
            }
            set {
                if ((this.DATAATUALIZACAOField.Equals(value) != true)) {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FormulaWebServiceWrapper", Namespace="http://tempuri.org/")]
    public partial class FormulaWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDFORMULAField;
        
        private int CODIGOFORMULAField;
        
        private int IDLINHATINTAField;
        
        private int IDTIPOCORField;
        
        private int IDGRUPOCORField;
        
        private int IDTIPOFORMULAField;
        
        private int IDMONTADORAField;
        
        private int PERSONALIZADAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CODIGOINTERNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CODIGOUNIVERSALField;
        
        private int ANOINICIALField;
        
        private int ANOFINALField;
        
        private int QUANTIDADECAMADASField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PESOCORField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PESOFORMULAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VOLUMEMINIMOField;
        
        private bool LIBERADAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VERSAOField;
        
        private int IDFORMULAPAIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VOLUMEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LIBERADOPORField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESENVOLVIDOPORField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DATACADASTROField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DATAATUALIZACAOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDFORMULA {
            get {
                return this.IDFORMULAField;
            }
            set {
                if ((this.IDFORMULAField.Equals(value) != true)) {
                    this.IDFORMULAField = value;
                    this.RaisePropertyChanged("IDFORMULA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int CODIGOFORMULA {
            get {
                return this.CODIGOFORMULAField;
            }
            set {
                if ((this.CODIGOFORMULAField.Equals(value) != true)) {
                    this.CODIGOFORMULAField = value;
                    this.RaisePropertyChanged("CODIGOFORMULA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int IDLINHATINTA {
            get {
                return this.IDLINHATINTAField;
            }
            set {
                if ((this.IDLINHATINTAField.Equals(value) != true)) {
                    this.IDLINHATINTAField = value;
                    this.RaisePropertyChanged("IDLINHATINTA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int IDTIPOCOR {
            get {
                return this.IDTIPOCORField;
            }
            set {
                if ((this.IDTIPOCORField.Equals(value) != true)) {
                    this.IDTIPOCORField = value;
                    this.RaisePropertyChanged("IDTIPOCOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int IDGRUPOCOR {
            get {
                return this.IDGRUPOCORField;
            }
            set {
                if ((this.IDGRUPOCORField.Equals(value) != true)) {
                    this.IDGRUPOCORField = value;
                    this.RaisePropertyChanged("IDGRUPOCOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int IDTIPOFORMULA {
            get {
                return this.IDTIPOFORMULAField;
            }
            set {
                if ((this.IDTIPOFORMULAField.Equals(value) != true)) {
                    this.IDTIPOFORMULAField = value;
                    this.RaisePropertyChanged("IDTIPOFORMULA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int IDMONTADORA {
            get {
                return this.IDMONTADORAField;
            }
            set {
                if ((this.IDMONTADORAField.Equals(value) != true)) {
                    this.IDMONTADORAField = value;
                    this.RaisePropertyChanged("IDMONTADORA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int PERSONALIZADA {
            get {
                return this.PERSONALIZADAField;
            }
            set {
                if ((this.PERSONALIZADAField.Equals(value) != true)) {
                    this.PERSONALIZADAField = value;
                    this.RaisePropertyChanged("PERSONALIZADA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string CODIGOINTERNO {
            get {
                return this.CODIGOINTERNOField;
            }
            set {
                if ((object.ReferenceEquals(this.CODIGOINTERNOField, value) != true)) {
                    this.CODIGOINTERNOField = value;
                    this.RaisePropertyChanged("CODIGOINTERNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string CODIGOUNIVERSAL {
            get {
                return this.CODIGOUNIVERSALField;
            }
            set {
                if ((object.ReferenceEquals(this.CODIGOUNIVERSALField, value) != true)) {
                    this.CODIGOUNIVERSALField = value;
                    this.RaisePropertyChanged("CODIGOUNIVERSAL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int ANOINICIAL {
            get {
                return this.ANOINICIALField;
            }
            set {
                if ((this.ANOINICIALField.Equals(value) != true)) {
                    this.ANOINICIALField = value;
                    this.RaisePropertyChanged("ANOINICIAL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public int ANOFINAL {
            get {
                return this.ANOFINALField;
            }
            set {
                if ((this.ANOFINALField.Equals(value) != true)) {
                    this.ANOFINALField = value;
                    this.RaisePropertyChanged("ANOFINAL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public int QUANTIDADECAMADAS {
            get {
                return this.QUANTIDADECAMADASField;
            }
            set {
                if ((this.QUANTIDADECAMADASField.Equals(value) != true)) {
                    this.QUANTIDADECAMADASField = value;
                    this.RaisePropertyChanged("QUANTIDADECAMADAS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string PESOCOR {
            get {
                return this.PESOCORField;
            }
            set {
                if ((object.ReferenceEquals(this.PESOCORField, value) != true)) {
                    this.PESOCORField = value;
                    this.RaisePropertyChanged("PESOCOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string PESOFORMULA {
            get {
                return this.PESOFORMULAField;
            }
            set {
                if ((object.ReferenceEquals(this.PESOFORMULAField, value) != true)) {
                    this.PESOFORMULAField = value;
                    this.RaisePropertyChanged("PESOFORMULA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string VOLUMEMINIMO {
            get {
                return this.VOLUMEMINIMOField;
            }
            set {
                if ((object.ReferenceEquals(this.VOLUMEMINIMOField, value) != true)) {
                    this.VOLUMEMINIMOField = value;
                    this.RaisePropertyChanged("VOLUMEMINIMO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public bool LIBERADA {
            get {
                return this.LIBERADAField;
            }
            set {
                if ((this.LIBERADAField.Equals(value) != true)) {
                    this.LIBERADAField = value;
                    this.RaisePropertyChanged("LIBERADA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string VERSAO {
            get {
                return this.VERSAOField;
            }
            set {
                if ((object.ReferenceEquals(this.VERSAOField, value) != true)) {
                    this.VERSAOField = value;
                    this.RaisePropertyChanged("VERSAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public int IDFORMULAPAI {
            get {
                return this.IDFORMULAPAIField;
            }
            set {
                if ((this.IDFORMULAPAIField.Equals(value) != true)) {
                    this.IDFORMULAPAIField = value;
                    this.RaisePropertyChanged("IDFORMULAPAI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string VOLUME {
            get {
                return this.VOLUMEField;
            }
            set {
                if ((object.ReferenceEquals(this.VOLUMEField, value) != true)) {
                    this.VOLUMEField = value;
                    this.RaisePropertyChanged("VOLUME");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string LIBERADOPOR {
            get {
                return this.LIBERADOPORField;
            }
            set {
                if ((object.ReferenceEquals(this.LIBERADOPORField, value) != true)) {
                    this.LIBERADOPORField = value;
                    this.RaisePropertyChanged("LIBERADOPOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string DESENVOLVIDOPOR {
            get {
                return this.DESENVOLVIDOPORField;
            }
            set {
                if ((object.ReferenceEquals(this.DESENVOLVIDOPORField, value) != true)) {
                    this.DESENVOLVIDOPORField = value;
                    this.RaisePropertyChanged("DESENVOLVIDOPOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string DATACADASTRO {
            get {
                return this.DATACADASTROField;
            }
            set {
                if ((object.ReferenceEquals(this.DATACADASTROField, value) != true)) {
                    this.DATACADASTROField = value;
                    this.RaisePropertyChanged("DATACADASTRO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string DATAATUALIZACAO {
            get {
                return this.DATAATUALIZACAOField;
            }
            set {
                if ((object.ReferenceEquals(this.DATAATUALIZACAOField, value) != true)) {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FormulasIdiomasWebServiceWrapper", Namespace="http://tempuri.org/")]
    public partial class FormulasIdiomasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDFORMULAField;
        
        private int IDIDIOMAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESCRICAOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OBSPRODUCAOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OBSUSOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OBSGERALField;
        
        private System.DateTime DATAATUALIZACAOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDFORMULA {
            get {
                return this.IDFORMULAField;
            }
            set {
                if ((this.IDFORMULAField.Equals(value) != true)) {
                    this.IDFORMULAField = value;
                    this.RaisePropertyChanged("IDFORMULA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDIDIOMA {
            get {
                return this.IDIDIOMAField;
            }
            set {
                if ((this.IDIDIOMAField.Equals(value) != true)) {
                    this.IDIDIOMAField = value;
                    this.RaisePropertyChanged("IDIDIOMA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DESCRICAO {
            get {
                return this.DESCRICAOField;
            }
            set {
                if ((object.ReferenceEquals(this.DESCRICAOField, value) != true)) {
                    this.DESCRICAOField = value;
                    this.RaisePropertyChanged("DESCRICAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string OBSPRODUCAO {
            get {
                return this.OBSPRODUCAOField;
            }
            set {
                if ((object.ReferenceEquals(this.OBSPRODUCAOField, value) != true)) {
                    this.OBSPRODUCAOField = value;
                    this.RaisePropertyChanged("OBSPRODUCAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string OBSUSO {
            get {
                return this.OBSUSOField;
            }
            set {
                if ((object.ReferenceEquals(this.OBSUSOField, value) != true)) {
                    this.OBSUSOField = value;
                    this.RaisePropertyChanged("OBSUSO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string OBSGERAL {
            get {
                return this.OBSGERALField;
            }
            set {
                if ((object.ReferenceEquals(this.OBSGERALField, value) != true)) {
                    this.OBSGERALField = value;
                    this.RaisePropertyChanged("OBSGERAL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.DateTime DATAATUALIZACAO {
            get {
                return this.DATAATUALIZACAOField;
            }
            set {
                if ((this.DATAATUALIZACAOField.Equals(value) != true)) {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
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
