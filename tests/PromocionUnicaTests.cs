/*
 * Checks which promotion PromocionUnicaLN treats as active and how many units of its product a
 * client bought within its date range. The first test switches off every stored promotion, so only
 * the rows it registers decide the active one. The second test seeds orders and order lines with
 * raw SQL through BaseDatos.
 */
using Microsoft.Data.Sqlite;
using Modelos;
using Xunit;

namespace Negocios.Tests
{
    public class PromocionUnicaTests
    {
        /// <summary>
        /// Every promotion built here has Cantidad 3 and the same January range and differs only in
        /// code, product and state.
        /// </summary>
        private static PromocionUnicaModel Promocion(string codigo, string producto, bool estado)
        {
            return new PromocionUnicaModel { Codigo = codigo, IdProducto = producto, Cantidad = 3, FechaInicio = "2026-01-01", FechaFin = "2026-01-31", Estado = estado };
        }

        [Fact]
        public void PromocionActiva_EsLaUltimaConEstadoActivo()
        {
            var ln = PromocionUnicaLN.getInstance();
            // Once every stored promotion is off, DatosPromoUnica gives null and the count is 0.
            foreach (var promo in ln.ListarPromocion())
            {
                promo.Estado = false;
                ln.ActualizarPromocionUnica(promo);
            }
            Assert.Null(ln.DatosPromoUnica());
            Assert.Equal(0, ln.ListaCantPromoUnica());

            Assert.True(ln.RegistroPromoUnica(Promocion("ANTES", "P1", true)));
            Assert.True(ln.RegistroPromoUnica(Promocion("NUEVA", "P2", true)));
            Assert.True(ln.RegistroPromoUnica(Promocion("APAGADA", "P3", false)));
            // Of the two active rows, NUEVA, registered later, is returned. APAGADA is off and
            // ignored.
            var nueva = ln.DatosPromoUnica();
            Assert.Equal(("NUEVA", "P2", 3), (nueva.Codigo, nueva.IdProducto, nueva.Cantidad));

            nueva.Estado = false;
            Assert.True(ln.ActualizarPromocionUnica(nueva));
            // Deactivating NUEVA makes ANTES the active one again.
            Assert.Equal("ANTES", ln.DatosPromoUnica().Codigo);
            nueva.Codigo = null;
            // A null Codigo makes the update throw rather than return false.
            Assert.Throws<SqliteException>(() => ln.ActualizarPromocionUnica(nueva));
        }

        [Fact]
        public void PromocionActiva_CuentaLasUnidadesDelClienteEnSusFechas()
        {
            var ln = PromocionUnicaLN.getInstance();
            ln.RegistroPromoUnica(Promocion("ENERO", "P9", true));
            BaseDatos.Ejecutar<int>(@"INSERT INTO Pedido (IdPedido, Documento, Fecha, Monto) VALUES (901, 'C1', '2026-01-05', 10), (902, 'C1', '2026-01-31 18:00:00', 10), (903, 'C1', '2026-02-01', 10), (904, 'C2', '2026-01-10', 10);
                INSERT INTO DetallePedido (IdPedido, IdProducto, Cantidad) VALUES (901, 'P9', 2), (901, 'P1', 5), (902, 'P9', 1), (903, 'P9', 4), (904, 'P9', 7)");

            Assert.Equal("ENERO", ln.ListarCodigoPromoActiva());
            Assert.Equal("P9", ln.ListaIdProductoPromoUnica());
            // C1 counts 2 + 1 = 3 units of P9, with 902 included although it is late on the last
            // day. Order 903 is after the range, P1 is another product and 904 belongs to C2.
            Assert.Equal(3, ln.ListaEvaluarCantProductosPromocionUnica("C1"));
            // A client without orders gets 0.
            Assert.Equal(0, ln.ListaEvaluarCantProductosPromocionUnica("C3"));
        }
    }
}
