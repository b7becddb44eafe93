namespace Business.ServiceMobile {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WebServiceMobileWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class WebServiceMobileWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.IdiomaWrapper[] idiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.UnidadesMedidasWebServiceWrapper[] unidadesmedidaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.UnidadesMedidasIdiomasWebServiceWrapper[] unidadesmedidaidiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.EmbalagensWebServiceWrapper[] embalagensField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.EmbalagensIdiomasWebServiceWrapper[] embalagensidiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.BasesCoresWebServiceWrapper[] basescoresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.BasesCoresIdiomasWebServiceWrapper[] basescoresidiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.MontadoraWebServiceWrapper[] montadorasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.ModelosMontadorasWebServiceWrapper[] modelosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.ModelosAnoFabricacaoWrapper[] modelosanosfabricacaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.LinhasTintasWebServiceWrapper[] linhastintasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.LinhasTintasIdiomasWebServiceWrapper[] linhastintasidiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.LinhasTintasBasesCoresWebServiceWrapper[] linhastintasbasescoresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.TiposCoresWebServiceWrapper[] tiposcoresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.TiposCoresIdiomasWebServiceWrapper[] tiposcoresidiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.GruposCoresWebServiceWrapper[] gruposcoresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.GruposCoresIdiomasWebServiceWrapper[] gruposcoresidiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.TiposFormulasWebServiceWrapper[] tiposformulasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.TiposFormulasIdiomasWebServiceWrapper[] tiposformulasidiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.FormulaWebServiceWrapper[] formulaselsatoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.FormulasIdiomasWebServiceWrapper[] formulasidiomaselsatoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.BasesFormulasWebServiceWrapper[] basesformulasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.ModelosFormulaWebServiceWrapper[] modelosformulasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.EmpresaLinhaWebServiceWrapper[] empresalinhaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.BasesCoresPrecosWebServiceWrapper[] basescoresprecosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.EmbalagensPrecosWebServiceWrapper[] embalagensprecosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.FormulaClienteWebServiceWrapper[] formulasclienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.BasesFormulasClienteWebServiceWrapper[] basesformulasclienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.FormulasClienteIdiomaWebServiceWrapper[] formulasclienteidiomasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.ConversaoUnidadeMedidaWebServiceWrapper[] conversaounidadesmedidaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Business.ServiceMobile.EventosCustosWebServiceWrapper[] eventoscustoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Business.ServiceMobile.IdiomaWrapper[] idiomas {
            get {
                return this.idiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.idiomasField, value) != true)) {
                    this.idiomasField = value;
                    this.RaisePropertyChanged("idiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Business.ServiceMobile.UnidadesMedidasWebServiceWrapper[] unidadesmedida {
            get {
                return this.unidadesmedidaField;
            }
            set {
                if ((object.ReferenceEquals(this.unidadesmedidaField, value) != true)) {
                    this.unidadesmedidaField = value;
                    this.RaisePropertyChanged("unidadesmedida");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Business.ServiceMobile.UnidadesMedidasIdiomasWebServiceWrapper[] unidadesmedidaidiomas {
            get {
                return this.unidadesmedidaidiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.unidadesmedidaidiomasField, value) != true)) {
                    this.unidadesmedidaidiomasField = value;
                    this.RaisePropertyChanged("unidadesmedidaidiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public Business.ServiceMobile.EmbalagensWebServiceWrapper[] embalagens {
            get {
                return this.embalagensField;
            }
            set {
                if ((object.ReferenceEquals(this.embalagensField, value) != true)) {
                    this.embalagensField = value;
                    this.RaisePropertyChanged("embalagens");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public Business.ServiceMobile.EmbalagensIdiomasWebServiceWrapper[] embalagensidiomas {
            get {
                return this.embalagensidiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.embalagensidiomasField, value) != true)) {
                    this.embalagensidiomasField = value;
                    this.RaisePropertyChanged("embalagensidiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public Business.ServiceMobile.BasesCoresWebServiceWrapper[] basescores {
            get {
                return this.basescoresField;
            }
            set {
                if ((object.ReferenceEquals(this.basescoresField, value) != true)) {
                    this.basescoresField = value;
                    this.RaisePropertyChanged("basescores");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public Business.ServiceMobile.BasesCoresIdiomasWebServiceWrapper[] basescoresidiomas {
            get {
                return this.basescoresidiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.basescoresidiomasField, value) != true)) {
                    this.basescoresidiomasField = value;
                    this.RaisePropertyChanged("basescoresidiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public Business.ServiceMobile.MontadoraWebServiceWrapper[] montadoras {
            get {
                return this.montadorasField;
            }
            set {
                if ((object.ReferenceEquals(this.montadorasField, value) != true)) {
                    this.montadorasField = value;
                    this.RaisePropertyChanged("montadoras");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public Business.ServiceMobile.ModelosMontadorasWebServiceWrapper[] modelos {
            get {
                return this.modelosField;
            }
            set {
                if ((object.ReferenceEquals(this.modelosField, value) != true)) {
                    this.modelosField = value;
                    this.RaisePropertyChanged("modelos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public Business.ServiceMobile.ModelosAnoFabricacaoWrapper[] modelosanosfabricacao {
            get {
                return this.modelosanosfabricacaoField;
            }
            set {
                if ((object.ReferenceEquals(this.modelosanosfabricacaoField, value) != true)) {
                    this.modelosanosfabricacaoField = value;
                    this.RaisePropertyChanged("modelosanosfabricacao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public Business.ServiceMobile.LinhasTintasWebServiceWrapper[] linhastintas {
            get {
                return this.linhastintasField;
            }
            set {
                if ((object.ReferenceEquals(this.linhastintasField, value) != true)) {
                    this.linhastintasField = value;
                    this.RaisePropertyChanged("linhastintas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public Business.ServiceMobile.LinhasTintasIdiomasWebServiceWrapper[] linhastintasidiomas {
            get {
                return this.linhastintasidiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.linhastintasidiomasField, value) != true)) {
                    this.linhastintasidiomasField = value;
                    this.RaisePropertyChanged("linhastintasidiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public Business.ServiceMobile.LinhasTintasBasesCoresWebServiceWrapper[] linhastintasbasescores {
            get {
                return this.linhastintasbasescoresField;
            }
            set {
                if ((object.ReferenceEquals(this.linhastintasbasescoresField, value) != true)) {
                    this.linhastintasbasescoresField = value;
                    this.RaisePropertyChanged("linhastintasbasescores");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public Business.ServiceMobile.TiposCoresWebServiceWrapper[] tiposcores {
            get {
                return this.tiposcoresField;
            }
            set {
                if ((object.ReferenceEquals(this.tiposcoresField, value) != true)) {
                    this.tiposcoresField = value;
                    this.RaisePropertyChanged("tiposcores");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public Business.ServiceMobile.TiposCoresIdiomasWebServiceWrapper[] tiposcoresidiomas {
            get {
                return this.tiposcoresidiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.tiposcoresidiomasField, value) != true)) {
                    this.tiposcoresidiomasField = value;
                    this.RaisePropertyChanged("tiposcoresidiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public Business.ServiceMobile.GruposCoresWebServiceWrapper[] gruposcores {
            get {
                return this.gruposcoresField;
            }
            set {
                if ((object.ReferenceEquals(this.gruposcoresField, value) != true)) {
                    this.gruposcoresField = value;
                    this.RaisePropertyChanged("gruposcores");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public Business.ServiceMobile.GruposCoresIdiomasWebServiceWrapper[] gruposcoresidiomas {
            get {
                return this.gruposcoresidiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.gruposcoresidiomasField, value) != true)) {
                    this.gruposcoresidiomasField = value;
                    this.RaisePropertyChanged("gruposcoresidiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public Business.ServiceMobile.TiposFormulasWebServiceWrapper[] tiposformulas {
            get {
                return this.tiposformulasField;
            }
            set {
                if ((object.ReferenceEquals(this.tiposformulasField, value) != true)) {
                    this.tiposformulasField = value;
                    this.RaisePropertyChanged("tiposformulas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public Business.ServiceMobile.TiposFormulasIdiomasWebServiceWrapper[] tiposformulasidiomas {
            get {
                return this.tiposformulasidiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.tiposformulasidiomasField, value) != true)) {
                    this.tiposformulasidiomasField = value;
                    this.RaisePropertyChanged("tiposformulasidiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public Business.ServiceMobile.FormulaWebServiceWrapper[] formulaselsato {
            get {
                return this.formulaselsatoField;
            }
            set {
                if ((object.ReferenceEquals(this.formulaselsatoField, value) != true)) {
                    this.formulaselsatoField = value;
                    this.RaisePropertyChanged("formulaselsato");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public Business.ServiceMobile.FormulasIdiomasWebServiceWrapper[] formulasidiomaselsato {
            get {
                return this.formulasidiomaselsatoField;
            }
            set {
                if ((object.ReferenceEquals(this.formulasidiomaselsatoField, value) != true)) {
                    this.formulasidiomaselsatoField = value;
                    this.RaisePropertyChanged("formulasidiomaselsato");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public Business.ServiceMobile.BasesFormulasWebServiceWrapper[] basesformulas {
            get {
                return this.basesformulasField;
            }
            set {
                if ((object.ReferenceEquals(this.basesformulasField, value) != true)) {
                    this.basesformulasField = value;
                    this.RaisePropertyChanged("basesformulas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public Business.ServiceMobile.ModelosFormulaWebServiceWrapper[] modelosformulas {
            get {
                return this.modelosformulasField;
            }
            set {
                if ((object.ReferenceEquals(this.modelosformulasField, value) != true)) {
                    this.modelosformulasField = value;
                    this.RaisePropertyChanged("modelosformulas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public Business.ServiceMobile.EmpresaLinhaWebServiceWrapper[] empresalinha {
            get {
                return this.empresalinhaField;
            }
            set {
                if ((object.ReferenceEquals(this.empresalinhaField, value) != true)) {
                    this.empresalinhaField = value;
                    this.RaisePropertyChanged("empresalinha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public Business.ServiceMobile.BasesCoresPrecosWebServiceWrapper[] basescoresprecos {
            get {
                return this.basescoresprecosField;
            }
            set {
                if ((object.ReferenceEquals(this.basescoresprecosField, value) != true)) {
                    this.basescoresprecosField = value;
                    this.RaisePropertyChanged("basescoresprecos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public Business.ServiceMobile.EmbalagensPrecosWebServiceWrapper[] embalagensprecos {
            get {
                return this.embalagensprecosField;
            }
            set {
                if ((object.ReferenceEquals(this.embalagensprecosField, value) != true)) {
                    this.embalagensprecosField = value;
                    this.RaisePropertyChanged("embalagensprecos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public Business.ServiceMobile.FormulaClienteWebServiceWrapper[] formulascliente {
            get {
                return this.formulasclienteField;
            }
            set {
                if ((object.ReferenceEquals(this.formulasclienteField, value) != true)) {
                    this.formulasclienteField = value;
                    this.RaisePropertyChanged("formulascliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public Business.ServiceMobile.BasesFormulasClienteWebServiceWrapper[] basesformulascliente {
            get {
                return this.basesformulasclienteField;
            }
            set {
                if ((object.ReferenceEquals(this.basesformulasclienteField, value) != true)) {
                    this.basesformulasclienteField = value;
                    this.RaisePropertyChanged("basesformulascliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public Business.ServiceMobile.FormulasClienteIdiomaWebServiceWrapper[] formulasclienteidiomas {
            get {
                return this.formulasclienteidiomasField;
            }
            set {
                if ((object.ReferenceEquals(this.formulasclienteidiomasField, value) != true)) {
                    this.formulasclienteidiomasField = value;
                    this.RaisePropertyChanged("formulasclienteidiomas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public Business.ServiceMobile.ConversaoUnidadeMedidaWebServiceWrapper[] conversaounidadesmedida {
            get {
                return this.conversaounidadesmedidaField;
            }
            set {
                if ((object.ReferenceEquals(this.conversaounidadesmedidaField, value) != true)) {
                    this.conversaounidadesmedidaField = value;
                    this.RaisePropertyChanged("conversaounidadesmedida");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public Business.ServiceMobile.EventosCustosWebServiceWrapper[] eventoscusto {
            get {
                return this.eventoscustoField;
            }
            set {
                if ((object.ReferenceEquals(this.eventoscustoField, value) != true)) {
                    this.eventoscustoField = value;
                    this.RaisePropertyChanged("eventoscusto");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="IdiomaWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class IdiomaWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IdIdiomaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CorField;
        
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
        public int IdIdioma {
            get {
                return this.IdIdiomaField;
            }
            set {
                if ((this.IdIdiomaField.Equals(value) != true)) {
                    this.IdIdiomaField = value;
                    this.RaisePropertyChanged("IdIdioma");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoField, value) != true)) {
                    this.DescricaoField = value;
                    this.RaisePropertyChanged("Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Valor {
            get {
                return this.ValorField;
            }
            set {
                if ((object.ReferenceEquals(this.ValorField, value) != true)) {
                    this.ValorField = value;
                    this.RaisePropertyChanged("Valor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Cor {
            get {
                return this.CorField;
            }
            set {
                if ((object.ReferenceEquals(this.CorField, value) != true)) {
                    this.CorField = value;
                    this.RaisePropertyChanged("Cor");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="UnidadesMedidasWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class UnidadesMedidasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDUNIDADEMEDIDAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ABREVIACAOField;
        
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
        public int IDUNIDADEMEDIDA {
            get {
                return this.IDUNIDADEMEDIDAField;
            }
            set {
                if ((this.IDUNIDADEMEDIDAField.Equals(value) != true)) {
                    this.IDUNIDADEMEDIDAField = value;
                    this.RaisePropertyChanged("IDUNIDADEMEDIDA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ABREVIACAO {
            get {
                return this.ABREVIACAOField;
            }
            set {
                if ((object.ReferenceEquals(this.ABREVIACAOField, value) != true)) {
                    this.ABREVIACAOField = value;
                    this.RaisePropertyChanged("ABREVIACAO");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="UnidadesMedidasIdiomasWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class UnidadesMedidasIdiomasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDUNIDADEMEDIDAField;
        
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
        public int IDUNIDADEMEDIDA {
            get {
                return this.IDUNIDADEMEDIDAField;
            }
            set {
                if ((this.IDUNIDADEMEDIDAField.Equals(value) != true)) {
                    this.IDUNIDADEMEDIDAField = value;
                    this.RaisePropertyChanged("IDUNIDADEMEDIDA");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="EmbalagensWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class EmbalagensWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDEMBALAGEMField;
        
        private int IDUNIDADEMEDIDAField;
        
        private double VOLUMEField;
        
        private double PRECOUNITARIOField;
        
        private double PESOUNITARIOField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IDUNIDADEMEDIDA {
            get {
                return this.IDUNIDADEMEDIDAField;
            }
            set {
                if ((this.IDUNIDADEMEDIDAField.Equals(value) != true)) {
                    this.IDUNIDADEMEDIDAField = value;
                    this.RaisePropertyChanged("IDUNIDADEMEDIDA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public double VOLUME {
            get {
                return this.VOLUMEField;
            }
            set {
                if ((this.VOLUMEField.Equals(value) != true)) {
                    this.VOLUMEField = value;
                    this.RaisePropertyChanged("VOLUME");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public double PRECOUNITARIO {
            get {
                return this.PRECOUNITARIOField;
            }
            set {
                if ((this.PRECOUNITARIOField.Equals(value) != true)) {
                    this.PRECOUNITARIOField = value;
                    this.RaisePropertyChanged("PRECOUNITARIO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double PESOUNITARIO {
            get {
                return this.PESOUNITARIOField;
            }
            set {
                if ((this.PESOUNITARIOField.Equals(value) != true)) {
                    this.PESOUNITARIOField = value;
                    this.RaisePropertyChanged("PESOUNITARIO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="EmbalagensIdiomasWebServiceWrapper", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class EmbalagensIdiomasWebServiceWrapper : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IDEMBALAGEMField;
        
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
}
