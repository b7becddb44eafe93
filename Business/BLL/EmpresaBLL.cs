/*
 * Keeps the company's identification data in the settings store under four keys and reports
 * whether it has been filled in. EmpresaConfigurada, ObterDadosEmpresa and Salvar all work through
 * one CONFIGURACOES instance made in the constructor. Errors from that instance are rethrown.
 */
using System;
using Exceptions;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class EmpresaBLL : BusinessBase
    {
        #region Propriedades
        private CONFIGURACOES _CONFIGURACOES;
        #endregion

        #region Métodos

        public EmpresaBLL()
        {
            _CONFIGURACOES = new CONFIGURACOES();
        }

        public bool EmpresaConfigurada()
        {
            try
            {
                // Only the CNPJ key is checked, so the company counts as configured once that key
                // holds a value, whatever the other three contain.
                return _CONFIGURACOES.ContemValor("CNPJCliente");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public EmpresaWrapper ObterDadosEmpresa()
        {
            try
            {
                EmpresaWrapper empresa = new EmpresaWrapper();
                empresa.CNPJ = _CONFIGURACOES.ObterValorChave("CNPJCliente");
                empresa.RazaoSocial = _CONFIGURACOES.ObterValorChave("RazaoSocialCliente");
                empresa.Email = _CONFIGURACOES.ObterValorChave("EmailCliente");
                // The confirmation is filled from the stored e-mail, so a loaded record saved back
                // unchanged passes the equality check in Salvar.
                empresa.ConfirmacaoEmail = empresa.Email;
                empresa.Telefone = _CONFIGURACOES.ObterValorChave("TelefoneCliente");
                return empresa;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A confirmação deve repetir o e-mail; do contrário nada é gravado.
        /// </summary>
        public void Salvar(EmpresaWrapper empresa)
        {
            // This check runs before the try block, so the warning reaches the caller without
            // going through the rethrow. The string comparison is ordinal and case-sensitive, so
            // an e-mail that differs only in letter case is rejected.
            if (empresa.Email != empresa.ConfirmacaoEmail)
            {
                throw new CustomExceptionHandler(EnumLevelException.BusinessWarning, "O e-mail e a confirmação do e-mail não conferem.");
            }

            try
            {
                _CONFIGURACOES.AdicionarEmpresa(empresa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
