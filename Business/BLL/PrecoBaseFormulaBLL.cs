/*
 * Reads base price rows and attaches the full package list to each, lists paint lines, and saves a
 * base's chosen package and price into BASESCORES.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Wrappers;
using Persistence.DAO;
using System.Windows.Forms;

namespace Business.BLL
{
    public class PrecoBaseFormulaBLL : BusinessBase
    {
        #region Métodos

        public PrecoBaseFormulaBLL()
        {
        }

        public List<PrecoBaseFormulaWrapper> ObterDados(PrecoBaseFormulaWrapper precoBase)
        {
            try
            {
                var _PRECOBASEFORMULA = new PRECOBASEFORMULA();
                List<PrecoBaseFormulaWrapper> _PrecoBaseFormula;
                List<EmbalagensWrapper> _listaEmbalagens;

                // The package list is read once per call, and the same list instance is assigned
                // to every row, so a change made through one row shows in all.
                _listaEmbalagens = new EMBALAGENS().ObterTodos();

                _PrecoBaseFormula = _PRECOBASEFORMULA.ObterDados(precoBase);

                // An empty result is returned as is, with no packages attached.
                if (_PrecoBaseFormula.Any())
                {
                    foreach (PrecoBaseFormulaWrapper item in _PrecoBaseFormula)
                    {
                        item.EMBALAGENS = _listaEmbalagens;
                       
                    }
                }

                return _PrecoBaseFormula;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

      
        public List<LinhasTintasWrapper> ObterLinhasTintas()
        {
            try
            {
                var _LinhasTintas = new LINHASTINTAS();
                return _LinhasTintas.ObterTodos();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes only IDEMBALAGEM and PRECO to the BASESCORES row with this IDBASECOR. Both are
        /// sent as text, and double.ToString follows the current culture, so 12.5 can become
        /// "12,5".
        /// </summary>
        public void Salvar(PrecoBaseFormulaWrapper precoBaseFormula)
        {
            try
            {
                Dictionary<string, string> _campos = new Dictionary<string, string>();
                var _BASESCORES = new BASESCORES();

                _campos.Add("IDEMBALAGEM",precoBaseFormula.IDEMBALAGEM.ToString());
                _campos.Add("PRECO", precoBaseFormula.PRECO.ToString());

                _BASESCORES.Atualizar(_campos, precoBaseFormula.IDBASECOR); 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
