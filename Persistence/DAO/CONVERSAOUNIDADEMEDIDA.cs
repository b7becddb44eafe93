/*
 * Loads every unit-of-measure conversion row (source unit, target unit, factor type and factor)
 * into ConversaoUnidadeMedidaWrapper objects through FromDataReader. No filter or ORDER BY is
 * applied, so row order is whatever SQLite returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataContext;
using Persistence;
using Model.Wrappers;
using System.Linq;

namespace Persistence.DAO
{
    public class CONVERSAOUNIDADEMEDIDA : DAOBase
    {
        private DataTable dt;

        public CONVERSAOUNIDADEMEDIDA()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        /// <summary>
        /// Any database or mapping error is rethrown to the caller.
        /// </summary>
        public List<ConversaoUnidadeMedidaWrapper> ObterTodos()
        {
            try
            {
                string query = @"  SELECT      IDUNIDADEMEDIDA_ORIGEM,
                                                IDUNIDADEMEDIDA_DESTINO,
                                                TIPOFATOR, 
                                                FATOR
                                    FROM        CONVERSAOUNIDADEMEDIDA";
                dt = _sqlite.GetDataTable(query);
                return new List<ConversaoUnidadeMedidaWrapper>().FromDataReader<ConversaoUnidadeMedidaWrapper>(dt).ToList<ConversaoUnidadeMedidaWrapper>();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }

}
