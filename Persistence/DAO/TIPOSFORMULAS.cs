/*
 * Lists formula types with their descriptions through a SQLiteDatabase created in the constructor,
 * mapping the rows into TiposFormulasWrapper items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using DataContext;
using Model.Wrappers;

namespace Persistence.DAO
{
    /// <summary>
    /// Classe referente ao mapeamento doa tabela de tipos de Formulas
    /// </summary>
    public class TIPOSFORMULAS : DAOBase
    {
        #region Construtor

        public TIPOSFORMULAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        #endregion

        #region Variaveis Locais

        DataTable dt;

        #endregion       

        #region Métodos Públicos

        public List<TiposFormulasWrapper> ObterTodos()
        {
            try
            {
                // The inner join keeps only types that have a description in language id 1. A type
                // with several such descriptions appears once per description.
                string sql = @"  SELECT      TIPOSFORMULAS.IDTIPOFORMULA,
                                                TIPOSFORMULASIDIOMAS.DESCRICAO
                                    FROM        TIPOSFORMULAS
                                    INNER JOIN  TIPOSFORMULASIDIOMAS
                                    ON          TIPOSFORMULASIDIOMAS.IDTIPOFORMULA = TIPOSFORMULAS.IDTIPOFORMULA
                                    WHERE       TIPOSFORMULASIDIOMAS.IDIDIOMA = 1";

                dt = _sqlite.GetDataTable(sql);

                return AutoMapper.FromDataReader(new List<TiposFormulasWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            { throw ex; }
        }

        #endregion
    }
}
