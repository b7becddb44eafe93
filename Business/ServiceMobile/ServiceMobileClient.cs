namespace Business.ServiceMobile {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceMobile.ServiceMobileSoap")]
    public interface ServiceMobileSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObterTodos", ReplyAction="*")]
        Business.ServiceMobile.WebServiceMobileWrapper ObterTodos(string cnpj, System.DateTime dataAtualizacao, bool contemCargaInicial, System.Nullable<System.DateTime> dataCargaInicial);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceMobileSoapClient : System.ServiceModel.ClientBase<Business.ServiceMobile.ServiceMobileSoap>, Business.ServiceMobile.ServiceMobileSoap {
        
        public ServiceMobileSoapClient() {
        }
        
        public Business.ServiceMobile.WebServiceMobileWrapper ObterTodos(string cnpj, System.DateTime dataAtualizacao, bool contemCargaInicial, System.Nullable<System.DateTime> dataCargaInicial) {
            return base.Channel.ObterTodos(cnpj, dataAtualizacao, contemCargaInicial, dataCargaInicial);
        }
    }
}
