/*
 * Business-layer singleton that forwards province queries to ProvinciaDAO, returning its lists as
 * they are and throwing again any exception.
 */
using Datos;
using Modelos;
using System;
using System.Collections.Generic;

namespace Negocios
{
    public class ProvinciaLN
    {
        private static ProvinciaLN objProvincia;
        private ProvinciaLN() { }
        /// <summary>
        /// Creates the single instance on the first call; later calls return the same object.
        /// </summary>
        public static ProvinciaLN getInstance()
        {
            if (objProvincia==null)
            {
                objProvincia = new ProvinciaLN();
            }
            return objProvincia;
        }
        /// <summary>
        /// departamento goes to the DAO unchanged, and the DAO decides which provinces match it.
        /// </summary>
        public List<Provincia>ListarProvincia(string departamento)
        {
            try
            {
                return ProvinciaDAO.getInstance().ListarProvincia(departamento);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public List<Provincia>GetProvincia()
        {
            try
            {
                return ProvinciaDAO.getInstance().GetProvincia();
            }
            catch (Exception e)
            {
                throw e;
            }
        }


    }
}
