/*
 * Business-layer singleton that forwards publication register, update, list and delete requests to
 * PublicacionesDAO and returns its results. Registering, listing and deleting throw again any
 * exception they catch. Updating catches any exception and returns false, so its callers see a
 * failed update only as a false result.
 */
using Datos;
using Modelos;
using System;
using System.Collections.Generic;

namespace Negocios
{
    public class PublicacionesLN
    {
        private static PublicacionesLN objPublicacion;
        private PublicacionesLN() { }
        /// <summary>
        /// The first call builds the instance; later calls reuse it.
        /// </summary>
        public static PublicacionesLN getInstance()
        {
            if (objPublicacion==null)
            {
                objPublicacion = new PublicacionesLN();
            }
            return objPublicacion;
        }
        public bool RegistroPublicacion(Publicacion objPublicacion)
        {
            try
            {
                return PublicacionesDAO.getInstance().RegistroPublicaciones(objPublicacion);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Unlike the other methods here, an exception from the DAO is caught here and turned into
        /// false.
        /// </summary>
        public bool ActualizarPublicacion(Publicacion objPublicacion)
        {
            try
            {
                return PublicacionesDAO.getInstance().ActualizarPublicacion(objPublicacion);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public List<Publicacion> ListaPublicacion()
        {
            try
            {
                return PublicacionesDAO.getInstance().ListaPublicacion();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The id string goes straight to the DAO, whose bool result is returned.
        /// </summary>
        public bool EliminarPublicacion(string id)
        {
            try
            {
                return PublicacionesDAO.getInstance().EliminarPublicacion(id);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
