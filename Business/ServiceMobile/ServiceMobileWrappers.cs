namespace Business.ServiceMobile {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BasesCoresWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class BasesCoresWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDBASECORField;
        
        private int IDEMBALAGEMField;
        
        private int IDSTATUSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CODIGOINTERNOField;
        
        private double DENSIDADEField;
        
        private double QUANTIDADEMINIMAFORMULAField;
        
        private bool CONTEMDILUIDORField;
        
        private bool CONTEMRESINAField;
        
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
        public int IDBASECOR {
            get {
                return this.IDBASECORField;
            }
            set {
                if ((this.IDBASECORField.Equals(value) != true)) {
                    this.IDBASECORField = value;
                    this.RaisePropertyChanged("IDBASECOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int IDEMBALAGEM {
            get {
                return this.IDEMBALAGEMField;
            }
            set {
                if ((this.IDEMBALAGEMField.Equals(value) != true)) {
                    this.IDEMBALAGEMField = value;
                    this.RaisePropertyChanged("IDEMBALAGEM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int IDSTATUS {
            get {
                return this.IDSTATUSField;
            }
            set {
                if ((this.IDSTATUSField.Equals(value) != true)) {
                    this.IDSTATUSField = value;
                    this.RaisePropertyChanged("IDSTATUS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double DENSIDADE {
            get {
                return this.DENSIDADEField;
            }
            set {
                if ((this.DENSIDADEField.Equals(value) != true)) {
                    this.DENSIDADEField = value;
                    this.RaisePropertyChanged("DENSIDADE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public double QUANTIDADEMINIMAFORMULA {
            get {
                return this.QUANTIDADEMINIMAFORMULAField;
            }
            set {
                if ((this.QUANTIDADEMINIMAFORMULAField.Equals(value) != true)) {
                    this.QUANTIDADEMINIMAFORMULAField = value;
                    this.RaisePropertyChanged("QUANTIDADEMINIMAFORMULA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public bool CONTEMDILUIDOR {
            get {
                return this.CONTEMDILUIDORField;
            }
            set {
                if ((this.CONTEMDILUIDORField.Equals(value) != true)) {
                    this.CONTEMDILUIDORField = value;
                    this.RaisePropertyChanged("CONTEMDILUIDOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public bool CONTEMRESINA {
            get {
                return this.CONTEMRESINAField;
            }
            set {
                if ((this.CONTEMRESINAField.Equals(value) != true)) {
                    this.CONTEMRESINAField = value;
                    this.RaisePropertyChanged("CONTEMRESINA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BasesCoresIdiomasWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class BasesCoresIdiomasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDBASECORField;
        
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
        public int IDBASECOR {
            get {
                return this.IDBASECORField;
            }
            set {
                if ((this.IDBASECORField.Equals(value) != true)) {
                    this.IDBASECORField = value;
                    this.RaisePropertyChanged("IDBASECOR");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MontadoraWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class MontadoraWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDMONTADORAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CODIGOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NOMEField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string CODIGO {
            get {
                return this.CODIGOField;
            }
            set {
                if ((object.ReferenceEquals(this.CODIGOField, value) != true)) {
                    this.CODIGOField = value;
                    this.RaisePropertyChanged("CODIGO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string NOME {
            get {
                return this.NOMEField;
            }
            set {
                if ((object.ReferenceEquals(this.NOMEField, value) != true)) {
                    this.NOMEField = value;
                    this.RaisePropertyChanged("NOME");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModelosMontadorasWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class ModelosMontadorasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDMODELOMONTADORAField;
        
        private int IDMONTADORAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NOMEField;
        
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
        public int IDMODELOMONTADORA {
            get {
                return this.IDMODELOMONTADORAField;
            }
            set {
                if ((this.IDMODELOMONTADORAField.Equals(value) != true)) {
                    this.IDMODELOMONTADORAField = value;
                    this.RaisePropertyChanged("IDMODELOMONTADORA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string NOME {
            get {
                return this.NOMEField;
            }
            set {
                if ((object.ReferenceEquals(this.NOMEField, value) != true)) {
                    this.NOMEField = value;
                    this.RaisePropertyChanged("NOME");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModelosAnoFabricacaoWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class ModelosAnoFabricacaoWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDMODELOANOFABRICACAOField;
        
        private int IDMODELOMONTADORAField;
        
        private int ANOField;
        
        private int IDSTATUSField;
        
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
        public int IDMODELOANOFABRICACAO {
            get {
                return this.IDMODELOANOFABRICACAOField;
            }
            set {
                if ((this.IDMODELOANOFABRICACAOField.Equals(value) != true)) {
                    this.IDMODELOANOFABRICACAOField = value;
                    this.RaisePropertyChanged("IDMODELOANOFABRICACAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int IDMODELOMONTADORA {
            get {
                return this.IDMODELOMONTADORAField;
            }
            set {
                if ((this.IDMODELOMONTADORAField.Equals(value) != true)) {
                    this.IDMODELOMONTADORAField = value;
                    this.RaisePropertyChanged("IDMODELOMONTADORA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int ANO {
            get {
                return this.ANOField;
            }
            set {
                if ((this.ANOField.Equals(value) != true)) {
                    this.ANOField = value;
                    this.RaisePropertyChanged("ANO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int IDSTATUS {
            get {
                return this.IDSTATUSField;
            }
            set {
                if ((this.IDSTATUSField.Equals(value) != true)) {
                    this.IDSTATUSField = value;
                    this.RaisePropertyChanged("IDSTATUS");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinhasTintasWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class LinhasTintasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDLINHATINTAField;
        
        private int IDSTATUSField;
        
        private int IDEMBALAGEMField;
        
        private int IDLINHATINHAPAIField;
        
        private int IDBASECORRESINAField;
        
        private int IDBASECORDILUENTEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CODIGOField;
        
        private double PERCENTUALMINIMODILUICAOField;
        
        private double PERCENTUALMAXIMODILUICAOField;
        
        private bool SOMENTEBASEField;
        
        private int LIBERADOField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int IDSTATUS {
            get {
                return this.IDSTATUSField;
            }
            set {
                if ((this.IDSTATUSField.Equals(value) != true)) {
                    this.IDSTATUSField = value;
                    this.RaisePropertyChanged("IDSTATUS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int IDEMBALAGEM {
            get {
                return this.IDEMBALAGEMField;
            }
            set {
                if ((this.IDEMBALAGEMField.Equals(value) != true)) {
                    this.IDEMBALAGEMField = value;
                    this.RaisePropertyChanged("IDEMBALAGEM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int IDLINHATINHAPAI {
            get {
                return this.IDLINHATINHAPAIField;
            }
            set {
                if ((this.IDLINHATINHAPAIField.Equals(value) != true)) {
                    this.IDLINHATINHAPAIField = value;
                    this.RaisePropertyChanged("IDLINHATINHAPAI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int IDBASECORRESINA {
            get {
                return this.IDBASECORRESINAField;
            }
            set {
                if ((this.IDBASECORRESINAField.Equals(value) != true)) {
                    this.IDBASECORRESINAField = value;
                    this.RaisePropertyChanged("IDBASECORRESINA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int IDBASECORDILUENTE {
            get {
                return this.IDBASECORDILUENTEField;
            }
            set {
                if ((this.IDBASECORDILUENTEField.Equals(value) != true)) {
                    this.IDBASECORDILUENTEField = value;
                    this.RaisePropertyChanged("IDBASECORDILUENTE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string CODIGO {
            get {
                return this.CODIGOField;
            }
            set {
                if ((object.ReferenceEquals(this.CODIGOField, value) != true)) {
                    this.CODIGOField = value;
                    this.RaisePropertyChanged("CODIGO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public double PERCENTUALMINIMODILUICAO {
            get {
                return this.PERCENTUALMINIMODILUICAOField;
            }
            set {
                if ((this.PERCENTUALMINIMODILUICAOField.Equals(value) != true)) {
                    this.PERCENTUALMINIMODILUICAOField = value;
                    this.RaisePropertyChanged("PERCENTUALMINIMODILUICAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public double PERCENTUALMAXIMODILUICAO {
            get {
                return this.PERCENTUALMAXIMODILUICAOField;
            }
            set {
                if ((this.PERCENTUALMAXIMODILUICAOField.Equals(value) != true)) {
                    this.PERCENTUALMAXIMODILUICAOField = value;
                    this.RaisePropertyChanged("PERCENTUALMAXIMODILUICAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public bool SOMENTEBASE {
            get {
                return this.SOMENTEBASEField;
            }
            set {
                if ((this.SOMENTEBASEField.Equals(value) != true)) {
                    this.SOMENTEBASEField = value;
                    this.RaisePropertyChanged("SOMENTEBASE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int LIBERADO {
            get {
                return this.LIBERADOField;
            }
            set {
                if ((this.LIBERADOField.Equals(value) != true)) {
                    this.LIBERADOField = value;
                    this.RaisePropertyChanged("LIBERADO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinhasTintasIdiomasWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class LinhasTintasIdiomasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDLINHATINTAField;
        
        private int IDIDIOMAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESCRICAOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETIQUETAField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ETIQUETA {
            get {
                return this.ETIQUETAField;
            }
            set {
                if ((object.ReferenceEquals(this.ETIQUETAField, value) != true)) {
                    this.ETIQUETAField = value;
                    this.RaisePropertyChanged("ETIQUETA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinhasTintasBasesCoresWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class LinhasTintasBasesCoresWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDLINHATINTAField;
        
        private int IDBASECORField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int IDBASECOR {
            get {
                return this.IDBASECORField;
            }
            set {
                if ((this.IDBASECORField.Equals(value) != true)) {
                    this.IDBASECORField = value;
                    this.RaisePropertyChanged("IDBASECOR");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TiposCoresWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class TiposCoresWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDTIPOCORField;
        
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FormulasClienteIdiomaWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class FormulasClienteIdiomaWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDFORMULACLIENTEField;
        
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
        public int IDFORMULACLIENTE {
            get {
                return this.IDFORMULACLIENTEField;
            }
            set {
                if ((this.IDFORMULACLIENTEField.Equals(value) != true)) {
                    this.IDFORMULACLIENTEField = value;
                    this.RaisePropertyChanged("IDFORMULACLIENTE");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConversaoUnidadeMedidaWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class ConversaoUnidadeMedidaWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDUNIDADEMEDIDA_ORIGEMField;
        
        private int IDUNIDADEMEDIDA_DESTINOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TIPOFATORField;
        
        private double FATORField;
        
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
        public int IDUNIDADEMEDIDA_ORIGEM {
            get {
                return this.IDUNIDADEMEDIDA_ORIGEMField;
            }
            set {
                if ((this.IDUNIDADEMEDIDA_ORIGEMField.Equals(value) != true)) {
                    this.IDUNIDADEMEDIDA_ORIGEMField = value;
                    this.RaisePropertyChanged("IDUNIDADEMEDIDA_ORIGEM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int IDUNIDADEMEDIDA_DESTINO {
            get {
                return this.IDUNIDADEMEDIDA_DESTINOField;
            }
            set {
                if ((this.IDUNIDADEMEDIDA_DESTINOField.Equals(value) != true)) {
                    this.IDUNIDADEMEDIDA_DESTINOField = value;
                    this.RaisePropertyChanged("IDUNIDADEMEDIDA_DESTINO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string TIPOFATOR {
            get {
                return this.TIPOFATORField;
            }
            set {
                if ((object.ReferenceEquals(this.TIPOFATORField, value) != true)) {
                    this.TIPOFATORField = value;
                    this.RaisePropertyChanged("TIPOFATOR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public double FATOR {
            get {
                return this.FATORField;
            }
            set {
                if ((this.FATORField.Equals(value) != true)) {
                    this.FATORField = value;
                    this.RaisePropertyChanged("FATOR");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventosCustosWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class EventosCustosWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDEVENTOCUSTOField;
        
        private int IDLINHATINTAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESCRICAOField;
        
        private int PRIORIDADEField;
        
        private double PERCENTUALField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OPERACAOField;
        
        private bool EMBALAGEMField;
        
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
        public int IDEVENTOCUSTO {
            get {
                return this.IDEVENTOCUSTOField;
            }
            set {
                if ((this.IDEVENTOCUSTOField.Equals(value) != true)) {
                    this.IDEVENTOCUSTOField = value;
                    this.RaisePropertyChanged("IDEVENTOCUSTO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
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
        public int PRIORIDADE {
            get {
                return this.PRIORIDADEField;
            }
            set {
                if ((this.PRIORIDADEField.Equals(value) != true)) {
                    this.PRIORIDADEField = value;
                    this.RaisePropertyChanged("PRIORIDADE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double PERCENTUAL {
            get {
                return this.PERCENTUALField;
            }
            set {
                if ((this.PERCENTUALField.Equals(value) != true)) {
                    this.PERCENTUALField = value;
                    this.RaisePropertyChanged("PERCENTUAL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string OPERACAO {
            get {
                return this.OPERACAOField;
            }
            set {
                if ((object.ReferenceEquals(this.OPERACAOField, value) != true)) {
                    this.OPERACAOField = value;
                    this.RaisePropertyChanged("OPERACAO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public bool EMBALAGEM {
            get {
                return this.EMBALAGEMField;
            }
            set {
                if ((this.EMBALAGEMField.Equals(value) != true)) {
                    this.EMBALAGEMField = value;
                    this.RaisePropertyChanged("EMBALAGEM");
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
