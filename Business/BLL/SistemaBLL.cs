/*
 * Forwards password setup, database backup and restore, and the summary query to the SISTEMA data
 * object, rethrowing any failure unchanged.
 */
using System;
using System.Collections.Generic;
using Model.Wrappers;

namespace Business.BLL
{
    public class SistemaBLL
    {
        #region Propriedades
        private Persistence.DAO.SISTEMA _sistema;
        #endregion

        #region Métodos

        public SistemaBLL()
        {
            _sistema = new Persistence.DAO.SISTEMA();
        }

        public void SetPassword()
        {
            try
            {
                _sistema.SetPassword();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The destination path is passed through unchanged; no check is made here.
        /// </summary>
        public void BackUpDataBase(string caminhoNovoArquivo)
        {
            try
            {
                _sistema.BackUpDataBase(caminhoNovoArquivo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has no try block; any exception from the restore reaches the caller directly.
        /// </summary>
        public void RestaurarDataBase(string fileName)
        {
            _sistema.RestaurarDataBase(fileName);
        }

        /// <summary>
        /// Returns the summary rows exactly as the data object builds them.
        /// </summary>
        public List<ResumoWrapper> ObterResumo()
        {
            try
            {
                return _sistema.ObterResumo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
