/*
 * Lists the paint lines with IDSTATUS 1, mapping ID, code, IDIDIOMA 1 description and packaging ID
 * into LinhasTintasWrapper, sorted by description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model;
using Model.Wrappers;
using DataContext;

namespace Persistence.DAO
{
    public class LINHASTINTAS : DAOBase
    {
        DataTable dt;

        public LINHASTINTAS()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        public List<LinhasTintasWrapper> ObterTodos()
        {
            try
            {
                // The LIBERADO test is inside an SQL comment, so lines are listed whether released
                // or not, unlike the formula queries that require LIBERADO 1. A line without a
                // language-1 text row is left out by the inner join.
                String querySelect = @"  SELECT      LINHASTINTAS.IDLINHATINTA,
                                                LINHASTINTAS.CODIGO,
                                                LINHASTINTASIDIOMAS.DESCRICAO,
                                                LINHASTINTAS.IDEMBALAGEM
                                    FROM        LINHASTINTAS
                                    INNER JOIN  LINHASTINTASIDIOMAS
                                    ON          LINHASTINTASIDIOMAS.IDLINHATINTA = LINHASTINTAS.IDLINHATINTA
                                    WHERE       LINHASTINTAS.IDSTATUS = 1
                                    AND         LINHASTINTASIDIOMAS.IDIDIOMA = 1
                                    --AND         LINHASTINTAS.LIBERADO = 1
                                    ORDER BY    LINHASTINTASIDIOMAS.DESCRICAO";

                dt = _sqlite.GetDataTable(querySelect);
                return AutoMapper.FromDataReader<LinhasTintasWrapper>(new List<LinhasTintasWrapper>(), dt).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
