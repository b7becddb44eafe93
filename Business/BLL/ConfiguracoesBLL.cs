/*
 * Exposes the key/value settings kept by CONFIGURACOES to callers. It can read all settings, read
 * one key as a wrapper, save a list, or read the four company keys one at a time. Each method
 * passes the call to the single CONFIGURACOES instance created in the constructor and rethrows
 * whatever that instance raises.
 */
using System;
using System.Collections.Generic;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class ConfiguracoesBLL : BusinessBase
    {
        #region Propriedades
        /// <summary>
        /// Created once per BLL instance and shared by every method of the class.
        /// </summary>
        private CONFIGURACOES _CONFIGURACOES;
        #endregion

        #region Métodos

        public ConfiguracoesBLL()
        {
            _CONFIGURACOES = new CONFIGURACOES();
        }

        public List<ConfiguracoesWrapper> ObterDados()
        {
            try
            {
                return _CONFIGURACOES.ObterTodos();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uma chave ausente volta com VALOR vazio.
        /// </summary>
        public ConfiguracoesWrapper ObterValorChave(string chave)
        {
            try
            {
                // CHAVE is copied from the argument rather than read back, so the result carries
                // exactly the key text the caller passed in.
                return new ConfiguracoesWrapper() { CHAVE = chave, VALOR = _CONFIGURACOES.ObterValorChave(chave) };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Salvar(List<ConfiguracoesWrapper> configuracoes)
        {
            try
            {
                _CONFIGURACOES.Salvar(configuracoes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// As quatro chaves gravadas por CONFIGURACOES.AdicionarEmpresa.
        /// </summary>
        public List<ConfiguracoesWrapper> ObterDadosEmpresa()
        {
            try
            {
                List<ConfiguracoesWrapper> dados = new List<ConfiguracoesWrapper>();
                // Keys are read in this fixed order, so the list holds four entries: CNPJ, company
                // name, e-mail, phone. Each entry comes from a separate lookup through
                // ObterValorChave.
                foreach (string chave in new string[] { "CNPJCliente", "RazaoSocialCliente", "EmailCliente", "TelefoneCliente" })
                {
                    dados.Add(ObterValorChave(chave));
                }
                return dados;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
