/*
 * Data holders for uploaded files and images: PDF documents with a validity text and a country,
 * plus nested classes for banners, information documents, marketing documents by package,
 * collection files and popup images.
 */
namespace Modelos
{
    public class ArchivosPDF
    {
        public int IdDatos { get; set; }
        public string Nombre { get; set; }
        public string Vigencia { get; set; }
        /// <summary>
        /// Holds the file name, such as promo-pe.pdf in the tests, where registering with it null
        /// fails in the database.
        /// </summary>
        public string Archivo { get; set; }
        public string Pais { get; set; }

        public class ImagenesBanners
        {
            public int IdDatos { get; set; }
            public string Nombre { get; set; }
            public string Imagen { get; set; }
            public string Pais { get; set; }
        }

        public class DocumentosInformacion
        {
            public int IdDatos { get; set; }
            public string Nombre { get; set; }
            public string Archivo { get; set; }
            public string TipoArchivo { get; set; }
            public string CodigoClass { get; set; }
            public string Pais { get; set; }
        }

        public class DocumentosMarketing
        {
            public int IdDatos { get; set; }
            public string Nombre { get; set; }
            public string Archivo { get; set; }
            public string Paquete { get; set; }
        }

        public class ArchivosRecaudo
        {
            /// <summary>
            /// This class is keyed by ID rather than the IdDatos the other classes use.
            /// </summary>
            public int ID { get; set; }
            public string Nombre { get; set; }
            public string Archivo { get; set; }
            public string Fecha { get; set; }
        }

        public class ImagenesPopup
        {
            public int IdDatos { get; set; }
            public string Imagen { get; set; }
            /// <summary>
            /// In the tests, the active popup is the most recently registered one with Estado true.
            /// </summary>
            public bool Estado { get; set; }
        }
    }
}
