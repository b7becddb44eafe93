/*
 * Updates rows of the BASESCORES table. Atualizar passes a column-to-value dictionary to the
 * shared SQLite helper, limited to the row whose IDBASECOR matches.
 */
using System.Collections.Generic;
using DataContext;
using Persistence;
using Model.Wrappers;
using System;

namespace Persistence.DAO
{
    public class BASESCORES : DAOBase
    {
        public BASESCORES()
        {
            _sqlite = new SQLiteDatabase(false);
        }

        public void Atualizar(Dictionary<string, string> dados, int IdBaseCor)
        {
            try
            {
                _sqlite.Update("BASESCORES", dados, string.Format("IDBASECOR = {0}", IdBaseCor));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
