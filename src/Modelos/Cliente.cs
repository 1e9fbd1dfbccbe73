/*
 * Data holders for customers and, nested in Cliente.CDR, for the records kept about each center:
 * line percentages, billing series, investments and their deductions, line commissions per period,
 * ordering days, spending limits, cut-off hours, payment and purchase data and some report rows.
 * Most center records are keyed by the DNICDR string, while point-of-sale lookups go through IDPS.
 * Dates and hours are held as text, such as 2024-01-31 or 18:00.
 */
namespace Modelos
{
    public class Cliente
    {
        public string Documento { get; set; }
        public string Nombre { get; set; }
        public string Distrito { get; set; }

        public class CDR
        {
            /// <summary>
            /// CDR itself is one center's credit-line percentage row, which the tests register with
            /// a DNICDR and a Porcentaje such as 5 or 6.5.
            /// </summary>
            public int IdPorcentaje { get; set; }
            public string DNICDR { get; set; }
            public double Porcentaje { get; set; }

            public class PERIODOCDR
            {
                /// <summary>
                /// IDPC is the period id, and the commission rows below refer back to it through
                /// their own IDPC.
                /// </summary>
                public int IDPC { get; set; }
                public string Nombre { get; set; }
                public string FechaInicio { get; set; }
                public string FechaFin { get; set; }
                public bool Estado { get; set; }
            }

            public class SerieCDR
            {
                public int IdSerie { get; set; }
                public string DNICDR { get; set; }
                public string Serie { get; set; }
            }

            /// <summary>
            /// In the tests, a center's investment total adds every InversionCDR Monto and
            /// subtracts every SustraccionInversion Monto, so 1200 + 500 − 200 gives 1500.
            /// </summary>
            public class InversionCDR
            {
                public int IdInversion { get; set; }
                public string DNICDR { get; set; }
                public double Monto { get; set; }
                public string Fecha { get; set; }
            }

            public class SustraccionInversion
            {
                public int IdSustraccion { get; set; }
                public string DNICDR { get; set; }
                public double Monto { get; set; }
                public string Motivo { get; set; }
                public string Fecha { get; set; }
            }

            public class ComisionLineaCDR
            {
                public int IdComision { get; set; }
                /// <summary>
                /// The period this commission belongs to; a center's first commission in a period
                /// starts at Monto 0.
                /// </summary>
                public int IDPC { get; set; }
                public string DNICDR { get; set; }
                public double Monto { get; set; }
            }

            public class SustraccionComisionesLC
            {
                public int IdSustraccion { get; set; }
                public string DNICDR { get; set; }
                public double Monto { get; set; }
                public string Motivo { get; set; }
                public string Fecha { get; set; }
            }

            public class DiasPedidosLineaCreditoCDR
            {
                /// <summary>
                /// There are seven rows, IdDia 1 to 7; Estado marks a day as open for credit-line
                /// orders and Emergencia marks it for emergency orders.
                /// </summary>
                public int IdDia { get; set; }
                public string Dia { get; set; }
                public bool Estado { get; set; }
                public bool Emergencia { get; set; }
            }

            public class LimiteSD
            {
                public int IdLimite { get; set; }
                public string DNICDR { get; set; }
                public double Limite { get; set; }
                /// <summary>
                /// Only the row with Estado true sets the amount that Get_Monto_SD_YW returns for
                /// the center, and inactive rows stay listed.
                /// </summary>
                public bool Estado { get; set; }
            }

            public class Horas_Limite_YW
            {
                public int Id { get; set; }
                /// <summary>
                /// IDPS names the point of sale, not the center.
                /// </summary>
                public string IDPS { get; set; }
                public string HoraLimite { get; set; }
            }

            public class ComboTipoCompraCDR
            {
                public int IdTipoCompra { get; set; }
                public string Descripcion { get; set; }
            }

            public class FechaPedidoComisionCDR
            {
                /// <summary>
                /// Id 1 holds the commission order window and Id 2 holds the evaluation window.
                /// </summary>
                public int Id { get; set; }
                public string FechaInicio { get; set; }
                public string FechaFin { get; set; }
            }

            public class DatosPersonalesCDR
            {
                public string DNICDR { get; set; }
                /// <summary>
                /// IDPS links a point of sale to its center's DNICDR; the regular update keeps the
                /// stored IDPS, while the admin update rewrites it.
                /// </summary>
                public string IDPS { get; set; }
                public string Nombre { get; set; }
                public string Telefono { get; set; }
                public string Correo { get; set; }
                public string Direccion { get; set; }
            }

            public class DatosPagoEfectivoCDR
            {
                public int IdDatos { get; set; }
                public int IdPedido { get; set; }
                public string DNICDR { get; set; }
                public int TipoPago { get; set; }
                public string CodigoPago { get; set; }
                public double Monto { get; set; }
                public string FechaExpiracion { get; set; }
                public string FechaPago { get; set; }
                public string NumOperacion { get; set; }
            }

            public class DatosTupayCDR
            {
                public int IdDatos { get; set; }
                public int IdPedido { get; set; }
                public string CodigoPago { get; set; }
                public double Monto { get; set; }
                public string FechaExpiracion { get; set; }
            }

            public class DatosProcesamientoComprasCDR
            {
                public int IdPedido { get; set; }
                public string DNICDR { get; set; }
                public double Monto { get; set; }
                public string FechaPago { get; set; }
                public string NumOperacion { get; set; }
            }

            public class DatosCompraPE_IDOP
            {
                public int IdPedido { get; set; }
                public string CodigoPago { get; set; }
                public string NumOperacion { get; set; }
            }

            public class ProdMasVendidos_YW
            {
                public string IdProducto { get; set; }
                public string Producto { get; set; }
                public int Cantidad { get; set; }
            }

            public class Top50Clientes
            {
                public string Documento { get; set; }
                public string Nombre { get; set; }
                public double Monto { get; set; }
            }

            public class MontosValidacion
            {
                public int Id { get; set; }
                public double Monto { get; set; }
                public string Descripcion { get; set; }
            }

            public class YW_Automatic_Download
            {
                public string Documento { get; set; }
                public string Nombre { get; set; }
            }
        }
    }
}
