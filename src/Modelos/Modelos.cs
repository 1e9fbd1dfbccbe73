/*
 * Data holders for provinces, publications, promotions, logistics reports and stock entries; the
 * first three are the row types that the DAO queries fill by matching column names.
 */
namespace Modelos
{
    public class Provincia
    {
        public int IdProvincia { get; set; }
        public string Nombre { get; set; }
        public string Departamento { get; set; }
    }

    public class Publicacion
    {
        public int IdPublicacion { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public string Imagen { get; set; }
    }

    public class PromocionUnicaModel
    {
        /// <summary>
        /// This is the key in ActualizarPromoUnica's WHERE clause, and the insert leaves it out.
        /// </summary>
        public int IdPromo { get; set; }
        public string Codigo { get; set; }
        public string IdProducto { get; set; }
        public int Cantidad { get; set; }
        public string FechaInicio { get; set; }
        public string FechaFin { get; set; }
        public bool Estado { get; set; }
    }

    public class Model_ReporteLogistico
    {
        public class Estructura
        {
            public int IdReporte { get; set; }
            /// <summary>
            /// Tipo splits the reports: in the tests, RG rows come back only from the RG list and
            /// PD rows only from the PD list.
            /// </summary>
            public string Tipo { get; set; }
            public string Nombre { get; set; }
            public string Archivo { get; set; }
            public string Fecha { get; set; }
        }
    }

    public class StockProductosRegistro
    {
        public string IdProducto { get; set; }
        public int Cantidad { get; set; }
    }
}
