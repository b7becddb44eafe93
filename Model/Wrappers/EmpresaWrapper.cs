/*
 * Holds five string values; ConfirmacaoEmail is stored apart from Email and nothing here checks
 * that they match.
 */
namespace Model.Wrappers
{
    public class EmpresaWrapper
    {
        public string CNPJ { get; set; }
        public string RazaoSocial { get; set; }        
        public string Email { get; set; }
        public string ConfirmacaoEmail { get; set; }

        public string Telefone { get; set; }
    }
}
