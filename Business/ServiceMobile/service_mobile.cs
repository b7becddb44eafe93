using System;

namespace Business.ServiceMobile
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BasesFormulasWebServiceWrapper", Namespace = "http://tempuri.org/")]
    public class BasesFormulasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IDFORMULAField;

        private int IDBASECORField;

        private int ORDEMPESAGEMField;

        private int CAMADAField;

        private double QUANTIDADEBASECORField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int IDFORMULA
        {
            get
            {
                return this.IDFORMULAField;
            }
            set
            {
                if ((this.IDFORMULAField.Equals(value) != true))
                {
                    this.IDFORMULAField = value;
                    this.RaisePropertyChanged("IDFORMULA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 1)]
        public int IDBASECOR
        {
            get
            {
                return this.IDBASECORField;
            }
            set
            {
                if ((this.IDBASECORField.Equals(value) != true))
                {
                    this.IDBASECORField = value;
                    this.RaisePropertyChanged("IDBASECOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 2)]
        public int ORDEMPESAGEM
        {
            get
            {
                return this.ORDEMPESAGEMField;
            }
            set
            {
                if ((this.ORDEMPESAGEMField.Equals(value) != true))
                {
                    this.ORDEMPESAGEMField = value;
                    this.RaisePropertyChanged("ORDEMPESAGEM");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 3)]
        public int CAMADA
        {
            get
            {
                return this.CAMADAField;
            }
            set
            {
                if ((this.CAMADAField.Equals(value) != true))
                {
                    this.CAMADAField = value;
                    this.RaisePropertyChanged("CAMADA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 4)]
        public double QUANTIDADEBASECOR
        {
            get
            {
                return this.QUANTIDADEBASECORField;
            }
            set
            {
                if ((this.QUANTIDADEBASECORField.Equals(value) != true))
                {
                    this.QUANTIDADEBASECORField = value;
                    this.RaisePropertyChanged("QUANTIDADEBASECOR");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ModelosFormulaWebServiceWrapper", Namespace = "http://tempuri.org/")]
    public class ModelosFormulaWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IDMODELOMONTADORAField;

        private int IDFORMULAField;

        private int IDMONTADORAField;

        private int IDMODELOANOFABRICACAOField;

        private int IDSTATUSField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int IDMODELOMONTADORA
        {
            get
            {
                return this.IDMODELOMONTADORAField;
            }
            set
            {
                if ((this.IDMODELOMONTADORAField.Equals(value) != true))
                {
                    this.IDMODELOMONTADORAField = value;
                    this.RaisePropertyChanged("IDMODELOMONTADORA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 1)]
        public int IDFORMULA
        {
            get
            {
                return this.IDFORMULAField;
            }
            set
            {
                if ((this.IDFORMULAField.Equals(value) != true))
                {
                    this.IDFORMULAField = value;
                    this.RaisePropertyChanged("IDFORMULA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 2)]
        public int IDMONTADORA
        {
            get
            {
                return this.IDMONTADORAField;
            }
            set
            {
                if ((this.IDMONTADORAField.Equals(value) != true))
                {
                    this.IDMONTADORAField = value;
                    this.RaisePropertyChanged("IDMONTADORA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 3)]
        public int IDMODELOANOFABRICACAO
        {
            get
            {
                return this.IDMODELOANOFABRICACAOField;
            }
            set
            {
                if ((this.IDMODELOANOFABRICACAOField.Equals(value) != true))
                {
                    this.IDMODELOANOFABRICACAOField = value;
                    this.RaisePropertyChanged("IDMODELOANOFABRICACAO");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 4)]
        public int IDSTATUS
        {
            get
            {
                return this.IDSTATUSField;
            }
            set
            {
                if ((this.IDSTATUSField.Equals(value) != true))
                {
                    this.IDSTATUSField = value;
                    this.RaisePropertyChanged("IDSTATUS");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "EmpresaLinhaWebServiceWrapper", Namespace = "http://tempuri.org/")]
    public class EmpresaLinhaWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IDLINHATINTAField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int IDLINHATINTA
        {
            get
            {
                return this.IDLINHATINTAField;
            }
            set
            {
                if ((this.IDLINHATINTAField.Equals(value) != true))
                {
                    this.IDLINHATINTAField = value;
                    this.RaisePropertyChanged("IDLINHATINTA");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BasesCoresPrecosWebServiceWrapper", Namespace = "http://tempuri.org/")]
    public class BasesCoresPrecosWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IDBASECORField;

        private int IDEMBALAGEMField;

        private int CODIGOEMPRESAField;

        private double PRECOField;

        private System.DateTime DATAATUALIZACAOField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int IDBASECOR
        {
            get
            {
                return this.IDBASECORField;
            }
            set
            {
                if ((this.IDBASECORField.Equals(value) != true))
                {
                    this.IDBASECORField = value;
                    this.RaisePropertyChanged("IDBASECOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int IDEMBALAGEM
        {
            get
            {
                return this.IDEMBALAGEMField;
            }
            set
            {
                if ((this.IDEMBALAGEMField.Equals(value) != true))
                {
                    this.IDEMBALAGEMField = value;
                    this.RaisePropertyChanged("IDEMBALAGEM");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 2)]
        public int CODIGOEMPRESA
        {
            get
            {
                return this.CODIGOEMPRESAField;
            }
            set
            {
                if ((this.CODIGOEMPRESAField.Equals(value) != true))
                {
                    this.CODIGOEMPRESAField = value;
                    this.RaisePropertyChanged("CODIGOEMPRESA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 3)]
        public double PRECO
        {
            get
            {
                return this.PRECOField;
            }
            set
            {
                if ((this.PRECOField.Equals(value) != true))
                {
                    this.PRECOField = value;
                    this.RaisePropertyChanged("PRECO");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 4)]
        public System.DateTime DATAATUALIZACAO
        {
            get
            {
                return this.DATAATUALIZACAOField;
            }
            set
            {
                if ((this.DATAATUALIZACAOField.Equals(value) != true))
                {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "EmbalagensPrecosWebServiceWrapper", Namespace = "http://tempuri.org/")]
    public class EmbalagensPrecosWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IDEMBALAGEMField;

        private int CODIGOEMPRESAField;

        private double PRECOField;

        private System.DateTime DATAATUALIZACAOField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int IDEMBALAGEM
        {
            get
            {
                return this.IDEMBALAGEMField;
            }
            set
            {
                if ((this.IDEMBALAGEMField.Equals(value) != true))
                {
                    this.IDEMBALAGEMField = value;
                    this.RaisePropertyChanged("IDEMBALAGEM");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 1)]
        public int CODIGOEMPRESA
        {
            get
            {
                return this.CODIGOEMPRESAField;
            }
            set
            {
                if ((this.CODIGOEMPRESAField.Equals(value) != true))
                {
                    this.CODIGOEMPRESAField = value;
                    this.RaisePropertyChanged("CODIGOEMPRESA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 2)]
        public double PRECO
        {
            get
            {
                return this.PRECOField;
            }
            set
            {
                if ((this.PRECOField.Equals(value) != true))
                {
                    this.PRECOField = value;
                    this.RaisePropertyChanged("PRECO");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 3)]
        public System.DateTime DATAATUALIZACAO
        {
            get
            {
                return this.DATAATUALIZACAOField;
            }
            set
            {
                if ((this.DATAATUALIZACAOField.Equals(value) != true))
                {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "FormulaClienteWebServiceWrapper", Namespace = "http://tempuri.org/")]
    public class FormulaClienteWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IDFORMULACLIENTEField;

        private int CODIGOEMPRESAField;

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

        private double PESOCORField;

        private double PESOFORMULAField;

        private double VOLUMEMINIMOField;

        private bool LIBERADAField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VERSAOField;

        private int IDFORMULACLIENTEPAIField;

        private double VOLUMEField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LIBERADOPORField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESENVOLVIDOPORField;

        private System.DateTime DATACADASTROField;

        private System.DateTime DATAATUALIZACAOField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int IDFORMULACLIENTE
        {
            get
            {
                return this.IDFORMULACLIENTEField;
            }
            set
            {
                if ((this.IDFORMULACLIENTEField.Equals(value) != true))
                {
                    this.IDFORMULACLIENTEField = value;
                    this.RaisePropertyChanged("IDFORMULACLIENTE");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 1)]
        public int CODIGOEMPRESA
        {
            get
            {
                return this.CODIGOEMPRESAField;
            }
            set
            {
                if ((this.CODIGOEMPRESAField.Equals(value) != true))
                {
                    this.CODIGOEMPRESAField = value;
                    this.RaisePropertyChanged("CODIGOEMPRESA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 2)]
        public int CODIGOFORMULA
        {
            get
            {
                return this.CODIGOFORMULAField;
            }
            set
            {
                if ((this.CODIGOFORMULAField.Equals(value) != true))
                {
                    this.CODIGOFORMULAField = value;
                    this.RaisePropertyChanged("CODIGOFORMULA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 3)]
        public int IDLINHATINTA
        {
            get
            {
                return this.IDLINHATINTAField;
            }
            set
            {
                if ((this.IDLINHATINTAField.Equals(value) != true))
                {
                    this.IDLINHATINTAField = value;
                    this.RaisePropertyChanged("IDLINHATINTA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 4)]
        public int IDTIPOCOR
        {
            get
            {
                return this.IDTIPOCORField;
            }
            set
            {
                if ((this.IDTIPOCORField.Equals(value) != true))
                {
                    this.IDTIPOCORField = value;
                    this.RaisePropertyChanged("IDTIPOCOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 5)]
        public int IDGRUPOCOR
        {
            get
            {
                return this.IDGRUPOCORField;
            }
            set
            {
                if ((this.IDGRUPOCORField.Equals(value) != true))
                {
                    this.IDGRUPOCORField = value;
                    this.RaisePropertyChanged("IDGRUPOCOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 6)]
        public int IDTIPOFORMULA
        {
            get
            {
                return this.IDTIPOFORMULAField;
            }
            set
            {
                if ((this.IDTIPOFORMULAField.Equals(value) != true))
                {
                    this.IDTIPOFORMULAField = value;
                    this.RaisePropertyChanged("IDTIPOFORMULA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 7)]
        public int IDMONTADORA
        {
            get
            {
                return this.IDMONTADORAField;
            }
            set
            {
                if ((this.IDMONTADORAField.Equals(value) != true))
                {
                    this.IDMONTADORAField = value;
                    this.RaisePropertyChanged("IDMONTADORA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 8)]
        public int PERSONALIZADA
        {
            get
            {
                return this.PERSONALIZADAField;
            }
            set
            {
                if ((this.PERSONALIZADAField.Equals(value) != true))
                {
                    this.PERSONALIZADAField = value;
                    this.RaisePropertyChanged("PERSONALIZADA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 9)]
        public string CODIGOINTERNO
        {
            get
            {
                return this.CODIGOINTERNOField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CODIGOINTERNOField, value) != true))
                {
                    this.CODIGOINTERNOField = value;
                    this.RaisePropertyChanged("CODIGOINTERNO");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 10)]
        public string CODIGOUNIVERSAL
        {
            get
            {
                return this.CODIGOUNIVERSALField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CODIGOUNIVERSALField, value) != true))
                {
                    this.CODIGOUNIVERSALField = value;
                    this.RaisePropertyChanged("CODIGOUNIVERSAL");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 11)]
        public int ANOINICIAL
        {
            get
            {
                return this.ANOINICIALField;
            }
            set
            {
                if ((this.ANOINICIALField.Equals(value) != true))
                {
                    this.ANOINICIALField = value;
                    this.RaisePropertyChanged("ANOINICIAL");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 12)]
        public int ANOFINAL
        {
            get
            {
                return this.ANOFINALField;
            }
            set
            {
                if ((this.ANOFINALField.Equals(value) != true))
                {
                    this.ANOFINALField = value;
                    this.RaisePropertyChanged("ANOFINAL");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 13)]
        public int QUANTIDADECAMADAS
        {
            get
            {
                return this.QUANTIDADECAMADASField;
            }
            set
            {
                if ((this.QUANTIDADECAMADASField.Equals(value) != true))
                {
                    this.QUANTIDADECAMADASField = value;
                    this.RaisePropertyChanged("QUANTIDADECAMADAS");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 14)]
        public double PESOCOR
        {
            get
            {
                return this.PESOCORField;
            }
            set
            {
                if ((this.PESOCORField.Equals(value) != true))
                {
                    this.PESOCORField = value;
                    this.RaisePropertyChanged("PESOCOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 15)]
        public double PESOFORMULA
        {
            get
            {
                return this.PESOFORMULAField;
            }
            set
            {
                if ((this.PESOFORMULAField.Equals(value) != true))
                {
                    this.PESOFORMULAField = value;
                    this.RaisePropertyChanged("PESOFORMULA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 16)]
        public double VOLUMEMINIMO
        {
            get
            {
                return this.VOLUMEMINIMOField;
            }
            set
            {
                if ((this.VOLUMEMINIMOField.Equals(value) != true))
                {
                    this.VOLUMEMINIMOField = value;
                    this.RaisePropertyChanged("VOLUMEMINIMO");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 17)]
        public bool LIBERADA
        {
            get
            {
                return this.LIBERADAField;
            }
            set
            {
                if ((this.LIBERADAField.Equals(value) != true))
                {
                    this.LIBERADAField = value;
                    this.RaisePropertyChanged("LIBERADA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 18)]
        public string VERSAO
        {
            get
            {
                return this.VERSAOField;
            }
            set
            {
                if ((object.ReferenceEquals(this.VERSAOField, value) != true))
                {
                    this.VERSAOField = value;
                    this.RaisePropertyChanged("VERSAO");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 19)]
        public int IDFORMULACLIENTEPAI
        {
            get
            {
                return this.IDFORMULACLIENTEPAIField;
            }
            set
            {
                if ((this.IDFORMULACLIENTEPAIField.Equals(value) != true))
                {
                    this.IDFORMULACLIENTEPAIField = value;
                    this.RaisePropertyChanged("IDFORMULACLIENTEPAI");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 20)]
        public double VOLUME
        {
            get
            {
                return this.VOLUMEField;
            }
            set
            {
                if ((this.VOLUMEField.Equals(value) != true))
                {
                    this.VOLUMEField = value;
                    this.RaisePropertyChanged("VOLUME");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 21)]
        public string LIBERADOPOR
        {
            get
            {
                return this.LIBERADOPORField;
            }
            set
            {
                if ((object.ReferenceEquals(this.LIBERADOPORField, value) != true))
                {
                    this.LIBERADOPORField = value;
                    this.RaisePropertyChanged("LIBERADOPOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 22)]
        public string DESENVOLVIDOPOR
        {
            get
            {
                return this.DESENVOLVIDOPORField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DESENVOLVIDOPORField, value) != true))
                {
                    this.DESENVOLVIDOPORField = value;
                    this.RaisePropertyChanged("DESENVOLVIDOPOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 23)]
        public System.DateTime DATACADASTRO
        {
            get
            {
                return this.DATACADASTROField;
            }
            set
            {
                if ((this.DATACADASTROField.Equals(value) != true))
                {
                    this.DATACADASTROField = value;
                    this.RaisePropertyChanged("DATACADASTRO");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 24)]
        public System.DateTime DATAATUALIZACAO
        {
            get
            {
                return this.DATAATUALIZACAOField;
            }
            set
            {
                if ((this.DATAATUALIZACAOField.Equals(value) != true))
                {
                    this.DATAATUALIZACAOField = value;
                    this.RaisePropertyChanged("DATAATUALIZACAO");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BasesFormulasClienteWebServiceWrapper", Namespace = "http://tempuri.org/")]
    public class BasesFormulasClienteWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IDFORMULACLIENTEField;

        private int IDBASECORField;

        private int CODIGOEMPRESAField;

        private int ORDEMPESAGEMField;

        private int NRCAMADAField;

        private double QUANTIDADEBASECORField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OBSERVACAOField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int IDFORMULACLIENTE
        {
            get
            {
                return this.IDFORMULACLIENTEField;
            }
            set
            {
                if ((this.IDFORMULACLIENTEField.Equals(value) != true))
                {
                    this.IDFORMULACLIENTEField = value;
                    this.RaisePropertyChanged("IDFORMULACLIENTE");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 1)]
        public int IDBASECOR
        {
            get
            {
                return this.IDBASECORField;
            }
            set
            {
                if ((this.IDBASECORField.Equals(value) != true))
                {
                    this.IDBASECORField = value;
                    this.RaisePropertyChanged("IDBASECOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 2)]
        public int CODIGOEMPRESA
        {
            get
            {
                return this.CODIGOEMPRESAField;
            }
            set
            {
                if ((this.CODIGOEMPRESAField.Equals(value) != true))
                {
                    this.CODIGOEMPRESAField = value;
                    this.RaisePropertyChanged("CODIGOEMPRESA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 3)]
        public int ORDEMPESAGEM
        {
            get
            {
                return this.ORDEMPESAGEMField;
            }
            set
            {
                if ((this.ORDEMPESAGEMField.Equals(value) != true))
                {
                    this.ORDEMPESAGEMField = value;
                    this.RaisePropertyChanged("ORDEMPESAGEM");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 4)]
        public int NRCAMADA
        {
            get
            {
                return this.NRCAMADAField;
            }
            set
            {
                if ((this.NRCAMADAField.Equals(value) != true))
                {
                    this.NRCAMADAField = value;
                    this.RaisePropertyChanged("NRCAMADA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 5)]
        public double QUANTIDADEBASECOR
        {
            get
            {
                return this.QUANTIDADEBASECORField;
            }
            set
            {
                if ((this.QUANTIDADEBASECORField.Equals(value) != true))
                {
                    this.QUANTIDADEBASECORField = value;
                    this.RaisePropertyChanged("QUANTIDADEBASECOR");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 6)]
        public string OBSERVACAO
        {
            get
            {
                return this.OBSERVACAOField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OBSERVACAOField, value) != true))
                {
                    this.OBSERVACAOField = value;
                    this.RaisePropertyChanged("OBSERVACAO");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
