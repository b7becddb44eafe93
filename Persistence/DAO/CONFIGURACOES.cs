/*
 * Keeps key/value settings in the CONFIGURACOES table. Reads go by key (ObterValorChave,
 * ContemValor) or return every row. Salvar writes a list of settings, inserting keys that
 * ContemValor does not find and updating the rest. AdicionarEmpresa stores a company's CNPJ, legal
 * name, email and phone as four such settings through Salvar. Keys pass through Escapar before
 * they are placed inside quoted SQL text.
 */
using DataContext;
using Model.Wrappers;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Persistence.DAO
{
    public class CONFIGURACOES : DAOBase
    {
        public CONFIGURACOES()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal; for example
        /// d'agua becomes d''agua. Null stays null.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns VALOR from the first matching row, or an empty string when the key is absent. An
        /// absent key, a stored empty value and a null VALOR therefore all look the same.
        /// </summary>
        public string ObterValorChave(string chave)
        {
            string query = "SELECT VALOR FROM CONFIGURACOES WHERE CHAVE = '{0}'";
            DataTable dt = _sqlite.GetDataTable(string.Format(query, Escapar(chave)));
            foreach (DataRow dataRow in dt.Rows)
            {
                return dataRow["VALOR"].ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Every setting row, in insertion order.
        /// </summary>
        public List<ConfiguracoesWrapper> ObterTodos()
        {
            string query = @"  SELECT  IDCONFIGURACAO,
                                        CHAVE,
                                        VALOR
                                FROM    CONFIGURACOES
                                ORDER BY IDCONFIGURACAO";
            DataTable dt = _sqlite.GetDataTable(query);
            return new List<ConfiguracoesWrapper>().FromDataReader<ConfiguracoesWrapper>(dt).ToList<ConfiguracoesWrapper>();
        }

        /// <summary>
        /// Returns true as soon as one row matches the key. Salvar relies on this to choose between
        /// insert and update.
        /// </summary>
        public bool ContemValor(string chave)
        {
            string query = "SELECT VALOR FROM CONFIGURACOES WHERE CHAVE = '{0}'";
            DataTable dt = _sqlite.GetDataTable(string.Format(query, Escapar(chave)));
            foreach (DataRow dataRow in dt.Rows)
            {
                return true;
            }

            return false;
        }

        public void Salvar(List<ConfiguracoesWrapper> configuracoes)
        {
            Dictionary<string, string> dados = new Dictionary<string, string>();
            foreach (ConfiguracoesWrapper configuracao in configuracoes)
            {
                // A fresh dictionary is needed for each setting, because Dictionary.Add throws
                // when the key is already present.
                dados = new Dictionary<string, string>();
                dados.Add("Chave", configuracao.CHAVE);
                dados.Add("Valor", configuracao.VALOR);

                if (!ContemValor(configuracao.CHAVE))
                {
                    _sqlite.Insert("CONFIGURACOES", dados);
                }
                else
                {
                    // Every row with this key is updated, so duplicate keys would all receive the
                    // same value.
                    _sqlite.Update("CONFIGURACOES", dados, string.Format("CHAVE = '{0}'", Escapar(configuracao.CHAVE)));
                }
            }
        }

        public void AdicionarEmpresa(EmpresaWrapper empresa)
        {
            List<ConfiguracoesWrapper> dados = new List<ConfiguracoesWrapper>();

            // Cnpj
            ConfiguracoesWrapper configuracaoCnpj = new ConfiguracoesWrapper();
            configuracaoCnpj.CHAVE = "CNPJCliente";
            configuracaoCnpj.VALOR = empresa.CNPJ;
            dados.Add(configuracaoCnpj);

            // RazaoSocial
            ConfiguracoesWrapper configuracaoRazaoSocial = new ConfiguracoesWrapper();
            configuracaoRazaoSocial.CHAVE = "RazaoSocialCliente";
            configuracaoRazaoSocial.VALOR = empresa.RazaoSocial;
            dados.Add(configuracaoRazaoSocial);

            // Email
            ConfiguracoesWrapper configuracaoEmail = new ConfiguracoesWrapper();
            configuracaoEmail.CHAVE = "EmailCliente";
            configuracaoEmail.VALOR = empresa.Email;
            dados.Add(configuracaoEmail);

            // Telefone
            ConfiguracoesWrapper configuracaoTelefone = new ConfiguracoesWrapper();
            configuracaoTelefone.CHAVE = "TelefoneCliente";
            configuracaoTelefone.VALOR = empresa.Telefone;
            dados.Add(configuracaoTelefone);

            // The keys are fixed names. Calling this again for another company finds them with
            // ContemValor and overwrites the same four rows instead of adding new ones.
            Salvar(dados);
        }
    }
}
