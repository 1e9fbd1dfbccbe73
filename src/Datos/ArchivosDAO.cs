/*
 * Data-access singleton for several content tables: PDF files split by a Tipo column, banner
 * images, information and marketing documents, collection files, logistics reports, popup images,
 * and the voucher on an order. Each method gets a connection from Conexion, runs one parameterized
 * Dapper statement, and disposes the connection when its using block ends. No state is kept
 * between calls. The promotion and prize methods are thin wrappers that fix the Tipo value passed
 * to four private helpers, so both kinds live in the one ArchivoPDF table and are told apart only
 * by that column.
 */
using Dapper;
using Modelos;
using System.Collections.Generic;
using System.Linq;

namespace Datos
{
    public class ArchivosDAO
    {
        /// <summary>
        /// Lazily created instance; getInstance builds it on the first call and returns the same
        /// object on every later call.
        /// </summary>
        private static ArchivosDAO objArchivos;
        /// <summary>
        /// A private constructor forces every caller through getInstance.
        /// </summary>
        private ArchivosDAO() { }
        public static ArchivosDAO getInstance()
        {
            if (objArchivos == null)
            {
                objArchivos = new ArchivosDAO();
            }
            return objArchivos;
        }

        /// <summary>
        /// Returns every ArchivoPDF row whose Tipo equals the argument exactly. Dapper maps each
        /// column to the ArchivosPDF property of the same name, and no match gives an empty list
        /// rather than null.
        /// </summary>
        private List<ArchivosPDF> ListarArchivosPDF(string tipo)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF>("SELECT * FROM ArchivoPDF WHERE Tipo = @tipo", new { tipo }).ToList();
            }
        }

        /// <summary>
        /// Same as ListarArchivosPDF, with an extra country filter; a row is returned only when
        /// both Tipo and Pais match.
        /// </summary>
        private List<ArchivosPDF> ListarArchivosPDF_Pais(string tipo, string pais)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF>("SELECT * FROM ArchivoPDF WHERE Tipo = @tipo AND Pais = @pais", new { tipo, pais }).ToList();
            }
        }

        /// <summary>
        /// The tipo stored here is what the listing helpers filter on, so a row is visible only
        /// through the wrapper that used the same literal.
        /// </summary>
        private void RegistroArchivoPDF(string tipo, string nombre, string vigencia, string archivo, string pais)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO ArchivoPDF (Nombre, Vigencia, Archivo, Pais, Tipo) VALUES (@nombre, @vigencia, @archivo, @pais, @tipo)", new { nombre, vigencia, archivo, pais, tipo });
            }
        }

        /// <summary>
        /// The WHERE clause matches IdDatos and Tipo together, so passing the id of a prize row
        /// through the promotion wrapper updates nothing. Tipo itself is never rewritten, so a row
        /// cannot move between kinds.
        /// </summary>
        private void ActualizarArchivoPDF(string tipo, string nombre, string vigencia, string archivo, int idDatos, string pais)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE ArchivoPDF SET Nombre = @nombre, Vigencia = @vigencia, Archivo = @archivo, Pais = @pais WHERE IdDatos = @idDatos AND Tipo = @tipo", new { nombre, vigencia, archivo, pais, idDatos, tipo });
            }
        }

        /// <summary>
        /// "PROMOCION" must stay identical in all four promotion wrappers, or registered rows stop
        /// showing up in the lists.
        /// </summary>
        public List<ArchivosPDF> ListarPromocionesPDF()
        {
            return ListarArchivosPDF("PROMOCION");
        }

        public List<ArchivosPDF> ListarPromocionesPDF_Pais(string pais)
        {
            return ListarArchivosPDF_Pais("PROMOCION", pais);
        }

        public void RegistroPromocionPDF(string nombre, string vigencia, string archivo, string pais)
        {
            RegistroArchivoPDF("PROMOCION", nombre, vigencia, archivo, pais);
        }

        public void ActualizarPromocionPDF(string nombre, string vigencia, string archivo, int idDatos, string pais)
        {
            ActualizarArchivoPDF("PROMOCION", nombre, vigencia, archivo, idDatos, pais);
        }

        /// <summary>
        /// Prize counterpart of the promotion wrappers; it uses the literal "PREMIO" against the
        /// same table.
        /// </summary>
        public List<ArchivosPDF> ListarPremiosPDF()
        {
            return ListarArchivosPDF("PREMIO");
        }

        public List<ArchivosPDF> ListarPremiosPDF_Pais(string pais)
        {
            return ListarArchivosPDF_Pais("PREMIO", pais);
        }

        public void RegistroPremioPDF(string nombre, string vigencia, string archivo, string pais)
        {
            RegistroArchivoPDF("PREMIO", nombre, vigencia, archivo, pais);
        }

        public void ActualizarPremioPDF(string nombre, string vigencia, string archivo, int idDatos, string pais)
        {
            ActualizarArchivoPDF("PREMIO", nombre, vigencia, archivo, idDatos, pais);
        }

        /// <summary>
        /// Unfiltered listing of all banners across every country; ListarImagenesBannersPais is the
        /// per-country variant.
        /// </summary>
        public List<ArchivosPDF.ImagenesBanners> ListarImagenesBanners()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.ImagenesBanners>("SELECT * FROM ImagenBanner").ToList();
            }
        }

        public List<ArchivosPDF.ImagenesBanners> ListarImagenesBannersPais(string pais)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.ImagenesBanners>("SELECT * FROM ImagenBanner WHERE Pais = @pais", new { pais }).ToList();
            }
        }

        public void RegistroImagenBanner(ArchivosPDF.ImagenesBanners Datos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO ImagenBanner (Nombre, Imagen, Pais) VALUES (@Nombre, @Imagen, @Pais)", Datos);
            }
        }

        /// <summary>
        /// Writes to the Pedido table rather than a file table. If no order has this IdPedido, zero
        /// rows change and nothing reports it.
        /// </summary>
        public void RegistroVoucher(int idPedido, string voucher)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE Pedido SET Voucher = @voucher WHERE IdPedido = @idPedido", new { voucher, idPedido });
            }
        }

        /// <summary>
        /// The row to update is chosen by Datos.IdDatos. A zero or unknown id updates nothing and
        /// raises no error.
        /// </summary>
        public void ActualizarImagenBanner(ArchivosPDF.ImagenesBanners Datos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE ImagenBanner SET Nombre = @Nombre, Imagen = @Imagen, Pais = @Pais WHERE IdDatos = @IdDatos", Datos);
            }
        }

        /// <summary>
        /// Deletes by key. A missing id simply affects zero rows.
        /// </summary>
        public void EliminarImagenBanner(int idDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("DELETE FROM ImagenBanner WHERE IdDatos = @idDatos", new { idDatos });
            }
        }

        public List<ArchivosPDF.DocumentosInformacion> ListarDocumentosInformacion()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.DocumentosInformacion>("SELECT * FROM DocumentoInformacion").ToList();
            }
        }

        public List<ArchivosPDF.DocumentosInformacion> ListarDocumentosInformacionPais(string pais)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.DocumentosInformacion>("SELECT * FROM DocumentoInformacion WHERE Pais = @pais", new { pais }).ToList();
            }
        }

        /// <summary>
        /// Inserts using individual arguments rather than an object, so parameter names must match
        /// the @ placeholders in lowercase.
        /// </summary>
        public void RegistroDocumentosInformacion(string nombre, string archivo, string tipoArchivo, string codigoClass, string pais)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO DocumentoInformacion (Nombre, Archivo, TipoArchivo, CodigoClass, Pais) VALUES (@nombre, @archivo, @tipoArchivo, @codigoClass, @pais)", new { nombre, archivo, tipoArchivo, codigoClass, pais });
            }
        }

        public void ActualizarDocumentosInformacion(string nombre, string archivo, string tipoArchivo, string codigoClass, int IdDatos, string pais)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE DocumentoInformacion SET Nombre = @nombre, Archivo = @archivo, TipoArchivo = @tipoArchivo, CodigoClass = @codigoClass, Pais = @pais WHERE IdDatos = @IdDatos", new { nombre, archivo, tipoArchivo, codigoClass, IdDatos, pais });
            }
        }

        public void EliminarDocumentosInformacion(int idDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("DELETE FROM DocumentoInformacion WHERE IdDatos = @idDatos", new { idDatos });
            }
        }

        public List<ArchivosPDF.DocumentosMarketing> ListarDocumentosMarketing()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.DocumentosMarketing>("SELECT * FROM DocumentoMarketing").ToList();
            }
        }

        /// <summary>
        /// Returns a list even though it filters by id; an id with no row gives an empty list.
        /// </summary>
        public List<ArchivosPDF.DocumentosMarketing> ListarDetallesDocumentosMarketing(int idDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.DocumentosMarketing>("SELECT * FROM DocumentoMarketing WHERE IdDatos = @idDatos", new { idDatos }).ToList();
            }
        }

        /// <summary>
        /// Filters on the Paquete column; only rows stored with exactly the same paquete value are
        /// returned.
        /// </summary>
        public List<ArchivosPDF.DocumentosMarketing> ListarDocumentosMarketingSocios(string paquete)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.DocumentosMarketing>("SELECT * FROM DocumentoMarketing WHERE Paquete = @paquete", new { paquete }).ToList();
            }
        }

        public void RegistroDocumentosMarketing(ArchivosPDF.DocumentosMarketing objDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO DocumentoMarketing (Nombre, Archivo, Paquete) VALUES (@Nombre, @Archivo, @Paquete)", objDatos);
            }
        }

        public void ActualizarDocumentosMarketing(ArchivosPDF.DocumentosMarketing objDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE DocumentoMarketing SET Nombre = @Nombre, Archivo = @Archivo, Paquete = @Paquete WHERE IdDatos = @IdDatos", objDatos);
            }
        }

        public void EliminarDocumentosMarketing(int idDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("DELETE FROM DocumentoMarketing WHERE IdDatos = @idDatos", new { idDatos });
            }
        }

        /// <summary>
        /// ArchivoRecaudo is keyed by a column named ID, unlike the IdDatos key of the other
        /// tables; EliminarArchivoRecaudo deletes by that column.
        /// </summary>
        public void RegistroArchivosRecaudo(ArchivosPDF.ArchivosRecaudo objDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO ArchivoRecaudo (Nombre, Archivo, Fecha) VALUES (@Nombre, @Archivo, @Fecha)", objDatos);
            }
        }

        public List<ArchivosPDF.ArchivosRecaudo> ListarArchivosRecaudo()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.ArchivosRecaudo>("SELECT * FROM ArchivoRecaudo").ToList();
            }
        }

        public void EliminarArchivoRecaudo(int ID)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("DELETE FROM ArchivoRecaudo WHERE ID = @ID", new { ID });
            }
        }

        /// <summary>
        /// The Tipo literal is hard-coded in the SQL. A report registered with any other Tipo value
        /// appears in neither this list nor the PD list.
        /// </summary>
        public List<Model_ReporteLogistico.Estructura> ListarReporteLogistico_RG()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<Model_ReporteLogistico.Estructura>("SELECT * FROM ReporteLogistico WHERE Tipo = 'RG'").ToList();
            }
        }

        public List<Model_ReporteLogistico.Estructura> ListarReporteLogistico_PD()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<Model_ReporteLogistico.Estructura>("SELECT * FROM ReporteLogistico WHERE Tipo = 'PD'").ToList();
            }
        }

        /// <summary>
        /// Tipo comes from objDatos, so it decides which of the two listing methods will return the
        /// new row.
        /// </summary>
        public void RegistroReporteLogistico(Model_ReporteLogistico.Estructura objDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO ReporteLogistico (Tipo, Nombre, Archivo, Fecha) VALUES (@Tipo, @Nombre, @Archivo, @Fecha)", objDatos);
            }
        }

        public List<ArchivosPDF.ImagenesPopup> ListarPopup()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ArchivosPDF.ImagenesPopup>("SELECT * FROM ImagenPopup").ToList();
            }
        }

        /// <summary>
        /// Estado is stored as given. GetPopupActivo reads only rows where it equals 1.
        /// </summary>
        public void RegistroPopup(ArchivosPDF.ImagenesPopup objDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO ImagenPopup (Imagen, Estado) VALUES (@Imagen, @Estado)", objDatos);
            }
        }

        public void ActualizarPopup(ArchivosPDF.ImagenesPopup objDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE ImagenPopup SET Imagen = @Imagen, Estado = @Estado WHERE IdDatos = @IdDatos", objDatos);
            }
        }

        /// <summary>
        /// Several rows may have Estado = 1; ordering by IdDatos descending with LIMIT 1 picks the
        /// newest one. With active rows 3 and 7, row 7's Imagen is returned. With no active row,
        /// ExecuteScalar&lt;string&gt; yields null.
        /// </summary>
        public string GetPopupActivo()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.ExecuteScalar<string>("SELECT Imagen FROM ImagenPopup WHERE Estado = 1 ORDER BY IdDatos DESC LIMIT 1");
            }
        }
    }
}
