/*
 * Business-layer pass-through for the single promotion: each method forwards to the matching
 * method of the PromocionUnicaDAO singleton and returns its result unchanged. Callers get the
 * shared instance through getInstance, and every call asks PromocionUnicaDAO.getInstance() again.
 * Any exception from below is caught and thrown again, so failures reach the caller instead of
 * becoming default values.
 */
using Datos;
using Modelos;
using System;
using System.Collections.Generic;

namespace Negocios
{
    public class PromocionUnicaLN
    {
        /// <summary>
        /// Stays null until getInstance first runs.
        /// </summary>
        private static PromocionUnicaLN objPromo;
        private PromocionUnicaLN() { }
        /// <summary>
        /// Builds the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static PromocionUnicaLN getInstance()
        {
            if (objPromo == null)
            {
                objPromo = new PromocionUnicaLN();
            }
            return objPromo;
        }
        public List<PromocionUnicaModel> ListarPromocion()
        {
            try
            {
                return PromocionUnicaDAO.getInstance().ListarPromocion();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int ListaCantPromoUnica()
        {
            try
            {
                return PromocionUnicaDAO.getInstance().ListaCantPromoUnica();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// idcliente goes to the DAO unchanged; the returned count is whatever the DAO works out
        /// for it.
        /// </summary>
        public int ListaEvaluarCantProductosPromocionUnica(string idcliente)
        {
            try
            {
                return PromocionUnicaDAO.getInstance().ListaEvaluarCantProductosPromocionUnica(idcliente);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Forwards to ListaCodigoPromoActiva, whose name differs from this method's.
        /// </summary>
        public string  ListarCodigoPromoActiva()
        {
            try
            {
                return PromocionUnicaDAO.getInstance().ListaCodigoPromoActiva();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string ListaIdProductoPromoUnica()
        {
            try
            {
                return PromocionUnicaDAO.getInstance().ListaIdProductoPromoUnica();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool RegistroPromoUnica(PromocionUnicaModel objPromo)
        {
            try
            {
                return PromocionUnicaDAO.getInstance().RegistroPromoUnica(objPromo);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Forwards to ActualizarPromoUnica, whose name differs from this method's.
        /// </summary>
        public bool ActualizarPromocionUnica(PromocionUnicaModel objPromo)
        {
            try
            {
                return PromocionUnicaDAO.getInstance().ActualizarPromoUnica(objPromo);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Takes no arguments, so the DAO alone decides which promotion's data comes back.
        /// </summary>
        public PromocionUnicaModel DatosPromoUnica()
        {
            try
            {
                return PromocionUnicaDAO.getInstance().DatosPromoUnica();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
