/*
 * Business-layer operations for uploaded files: promotion and prize PDFs, banner and popup images,
 * information and marketing documents, collection files, logistic reports and order vouchers. Each
 * method forwards its arguments unchanged to the same-named method on ArchivosDAO and returns that
 * method's result. The class keeps no state apart from one lazily created instance, which callers
 * reach through getInstance. Every method catches any exception and rethrows it, so errors from
 * the data layer reach the caller with their original type.
 */
using System;
using System.Collections.Generic;
using Modelos;
using Modelos.Estadistica;
using Modelos.Resultados;
using Modelos.Session;
using Modelos.Usuario;
using Datos;
using static Modelos.Registro.Registro;

namespace Negocios
{
    /// <summary>
    /// Its only field is the shared instance, so a reference returned by getInstance can be kept
    /// and reused for any number of calls.
    /// </summary>
    public class ArchivosLN
    {
        /// <summary>
        /// Stays null until the first getInstance call creates the instance, and is never reset
        /// after that.
        /// </summary>
        private static ArchivosLN objArchivos = null;
        /// <summary>
        /// Private, so an instance can be obtained only through getInstance.
        /// </summary>
        private ArchivosLN()
        {
        }
        /// <summary>
        /// Builds the instance on the first call. Every later call returns that same object.
        /// </summary>
        public static ArchivosLN getInstance()
        {
            // Creation is lazy, so merely loading the class does not construct anything.
            if (objArchivos == null)
            {
                objArchivos = new ArchivosLN();
            }
            return objArchivos;
        }

        /// <summary>
        /// Returns the list for all countries exactly as the data layer builds it, with no
        /// filtering or sorting here. ListarPromocionesPDF_Pais narrows the list to one country.
        /// </summary>
        public List<ArchivosPDF> ListarPromocionesPDF()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarPromocionesPDF();
            }
            catch (Exception ex)
            {
                // throw ex rethrows the same exception object, but its stack trace now starts in
                // this method rather than inside the data layer.
                throw ex;
            }
        }
        /// <summary>
        /// The country string is passed on without any check, so how a null or empty value is
        /// handled depends entirely on the data layer.
        /// </summary>
        public List<ArchivosPDF> ListarPromocionesPDF_Pais(string pais)
        {
            try
            {
                return ArchivosDAO.getInstance().ListarPromocionesPDF_Pais(pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns nothing, so the only sign of failure is an exception. The identifier of any new
        /// row is not reported back to the caller.
        /// </summary>
        public void RegistroPromocionPDF(string nombre, string vigencia, string archivo, string pais)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroPromocionPDF(nombre, vigencia, archivo, pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// idDatos selects the record to change. Every other argument is passed on as given, and
        /// blank values are not merged with stored ones here.
        /// </summary>
        public void ActualizarPromocionPDF(string nombre, string vigencia, string archivo, int idDatos, string pais)
        {
            try
            {
                ArchivosDAO.getInstance().ActualizarPromocionPDF(nombre, vigencia, archivo, idDatos, pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same pattern as the promotion listing but returns prize PDFs. Both return
        /// ArchivosPDF items, so a caller can tell them apart only by which method it called.
        /// </summary>
        public List<ArchivosPDF> ListarPremiosPDF()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarPremiosPDF();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<ArchivosPDF> ListarPremiosPDF_Pais(string pais)
        {
            try
            {
                return ArchivosDAO.getInstance().ListarPremiosPDF_Pais(pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors RegistroPromocionPDF for prizes, with the same argument order: nombre, vigencia,
        /// archivo, pais. Because all four are strings, the compiler will not catch arguments
        /// passed in the wrong order.
        /// </summary>
        public void RegistroPremioPDF(string nombre, string vigencia, string archivo, string pais)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroPremioPDF(nombre, vigencia, archivo, pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// idDatos comes fourth, between archivo and pais, the same position it has in
        /// ActualizarPromocionPDF.
        /// </summary>
        public void ActualizarPremioPDF(string nombre, string vigencia, string archivo, int idDatos, string pais)
        {
            try
            {
                ArchivosDAO.getInstance().ActualizarPremioPDF(nombre, vigencia, archivo, idDatos, pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Banner items use the nested ArchivosPDF.ImagenesBanners type rather than ArchivosPDF, so
        /// they cannot be mixed with the PDF lists.
        /// </summary>
        public List<ArchivosPDF.ImagenesBanners> ListarImagenesBanners()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarImagenesBanners();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<ArchivosPDF.ImagenesBanners> ListarImagenesBannersPais(string pais)
        {
            try
            {
                return ArchivosDAO.getInstance().ListarImagenesBannersPais(pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The whole banner object is handed to the data layer as it is. ActualizarImagenBanner
        /// takes the same type, but deletion needs only the id.
        /// </summary>
        public void RegistroImagenBanner(ArchivosPDF.ImagenesBanners Datos)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroImagenBanner(Datos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores a voucher string against an order id. Like the other write methods here, it
        /// returns nothing and signals failure only by an exception.
        /// </summary>
        public void RegistroVoucher(int idPedido, string voucher)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroVoucher(idPedido, voucher);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ActualizarImagenBanner(ArchivosPDF.ImagenesBanners Datos)
        {
            try
            {
                ArchivosDAO.getInstance().ActualizarImagenBanner(Datos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by id alone. What happens for an id that does not exist is decided by the data
        /// layer.
        /// </summary>
        public void EliminarImagenBanner(int idDatos)
        {
            try
            {
                ArchivosDAO.getInstance().EliminarImagenBanner(idDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<ArchivosPDF.DocumentosInformacion> ListarDocumentosInformacion()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarDocumentosInformacion();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<ArchivosPDF.DocumentosInformacion> ListarDocumentosInformacionPais(string pais)
        {
            try
            {
                return ArchivosDAO.getInstance().ListarDocumentosInformacionPais(pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// tipoArchivo and codigoClass are forwarded as plain strings, with no check here against
        /// any fixed set of values.
        /// </summary>
        public void RegistroDocumentosInformacion(string nombre, string archivo, string tipoArchivo, string codigoClass, string pais)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroDocumentosInformacion(nombre, archivo, tipoArchivo, codigoClass, pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes the same values as registration plus IdDatos in fifth place, before pais. Moving
        /// IdDatos would be caught by the compiler, but swapping two of the string arguments would
        /// not.
        /// </summary>
        public void ActualizarDocumentosInformacion(string nombre, string archivo, string tipoArchivo, string codigoClass, int IdDatos, string pais)
        {
            try
            {
                ArchivosDAO.getInstance().ActualizarDocumentosInformacion(nombre, archivo, tipoArchivo, codigoClass, IdDatos, pais);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void EliminarDocumentosInformacion(int idDatos)
        {
            try
            {
                ArchivosDAO.getInstance().EliminarDocumentosInformacion(idDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists every marketing document. ListarDetallesDocumentosMarketing narrows the result to
        /// one id and ListarDocumentosMarketingSocios to one paquete value; all three return the
        /// same element type.
        /// </summary>
        public List<ArchivosPDF.DocumentosMarketing> ListarDocumentosMarketing()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarDocumentosMarketing();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a list even though it is keyed by a single id, so callers must handle zero or
        /// several entries.
        /// </summary>
        public List<ArchivosPDF.DocumentosMarketing> ListarDetallesDocumentosMarketing(int idDatos)
        {
            try
            {
                return ArchivosDAO.getInstance().ListarDetallesDocumentosMarketing(idDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<ArchivosPDF.DocumentosMarketing> ListarDocumentosMarketingSocios(string paquete)
        {
            try
            {
                return ArchivosDAO.getInstance().ListarDocumentosMarketingSocios(paquete);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void RegistroDocumentosMarketing(ArchivosPDF.DocumentosMarketing objDatos)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroDocumentosMarketing(objDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void ActualizarDocumentosMarketing(ArchivosPDF.DocumentosMarketing objDatos)
        {
            try
            {
                ArchivosDAO.getInstance().ActualizarDocumentosMarketing(objDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void EliminarDocumentosMarketing(int idDatos)
        {
            try
            {
                ArchivosDAO.getInstance().EliminarDocumentosMarketing(idDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Collection-file records can be registered, listed and deleted, but this class has no
        /// method to update them.
        /// </summary>
        public void RegistroArchivosRecaudo(ArchivosPDF.ArchivosRecaudo objDatos)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroArchivosRecaudo(objDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<ArchivosPDF.ArchivosRecaudo> ListarArchivosRecaudo()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarArchivosRecaudo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The parameter here is named ID rather than idDatos, but it is still a single int passed
        /// straight through.
        /// </summary>
        public void EliminarArchivoRecaudo(int ID)
        {
            try
            {
                ArchivosDAO.getInstance().EliminarArchivoRecaudo(ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The _RG and _PD listings return the same Estructura type from separate data-layer calls.
        /// </summary>
        public List<Modelos.Model_ReporteLogistico.Estructura> ListarReporteLogistico_RG()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarReporteLogistico_RG();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Modelos.Model_ReporteLogistico.Estructura> ListarReporteLogistico_PD()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarReporteLogistico_PD();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One registration method serves both the _RG and _PD listings, so the data layer must
        /// tell the kinds apart from the object's own contents.
        /// </summary>
        public void RegistroReporteLogistico(Modelos.Model_ReporteLogistico.Estructura objDatos)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroReporteLogistico(objDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Popup items use the nested ImagenesPopup type. Popups can be listed, registered and
        /// updated here, but this class has no delete method for them.
        /// </summary>
        public List<ArchivosPDF.ImagenesPopup> ListarPopup()
        {
            try
            {
                return ArchivosDAO.getInstance().ListarPopup();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void RegistroPopup(ArchivosPDF.ImagenesPopup objDatos)
        {
            try
            {
                ArchivosDAO.getInstance().RegistroPopup(objDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void ActualizarPopup(ArchivosPDF.ImagenesPopup objDatos)
        {
            try
            {
                ArchivosDAO.getInstance().ActualizarPopup(objDatos);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a single string for the active popup rather than an ImagenesPopup object. What
        /// that string contains is decided by the data layer.
        /// </summary>
        public string GetPopupActivo()
        {
            try
            {
                return ArchivosDAO.getInstance().GetPopupActivo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
