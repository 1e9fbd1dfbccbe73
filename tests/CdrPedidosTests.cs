/*
 * Exercises the CdrLN business layer against a SQLite database, using CdrLN methods and also raw
 * SQL sent through BaseDatos.Ejecutar to seed rows. Each test seeds rows under its own code (E25,
 * T26, K27, R28, V29/W29, Y1 to Y3), so it can filter the results of methods that list every row
 * down to its own data. Cash payment rows are followed from registration to pending, paid or
 * expired. Stock discounts, purchase rules, per-period rankings and client queries are checked
 * through their return values and the rows they leave.
 */
using Microsoft.Data.Sqlite;
using Modelos;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Modelos.Cliente;
using static Modelos.Cliente.CDR;

namespace Negocios.Tests
{
    public class CdrPedidosTests
    {
        /// <summary>
        /// Tests are kept apart by the distinct codes each one seeds, not by this object.
        /// </summary>
        private readonly CdrLN ln = CdrLN.getInstance();

        /// <summary>
        /// Builds a payment row with a fixed amount of 120 and a payment code taken from the order
        /// id, e.g. 251 gives CIP251. The assertions below show that tipoPago 1 rows appear in
        /// ListaPedidosPE and tipoPago 2 rows in ListaPedidosTupay_YW.
        /// </summary>
        private static DatosPagoEfectivoCDR Pago(int idPedido, string dniCDR, int tipoPago, string expiracion)
        {
            return new DatosPagoEfectivoCDR { IdPedido = idPedido, DNICDR = dniCDR, TipoPago = tipoPago, CodigoPago = "CIP" + idPedido, Monto = 120, FechaExpiracion = expiracion };
        }

        [Fact]
        public void PagoEfectivo_PendientePagadoYExpirado()
        {
            // Orders 251 and 252 are type 1 with an expiry already past. Order 253 is type 2 with
            // a far-future expiry, so it must stay out of the type 1 pending list.
            ln.RegistroDatosPagoEfectivoCDR(Pago(251, "E25", 1, "2020-01-01 00:00:00"));
            ln.RegistroDatosPagoEfectivoCDR(Pago(252, "E25", 1, "2020-01-01 00:00:00"));
            ln.RegistroDatosPagoEfectivoCDR(Pago(253, "E25", 2, "2099-01-01 00:00:00"));
            var pendientes = ln.ListaPedidosPE("E25");
            // Only the two type 1 rows are pending, in id order.
            Assert.Equal(new[] { 251, 252 }, pendientes.Select(p => p.IdPedido));

            // Paying the first pending row by its IdDatos stores the operation number and returns
            // true.
            Assert.True(ln.ActualizarDatosCompraPE_CDR(pendientes[0].IdDatos, "2026-06-01 10:00:00", "OP-251"));
            Assert.Equal("OP-251", ln.ListaDatosCompra_YW(251).Single().NumOperacion);
            // After payment, 251 is listed for processing. 252 is still unpaid with a past expiry,
            // so it is the one reported as expired.
            Assert.Equal(new[] { 251 }, ln.ListaDatosProcesamientoComprasCDR().Where(p => p.DNICDR == "E25").Select(p => p.IdPedido));
            Assert.Equal(new[] { 252 }, ln.ListaComprasExpiradasCDR().Where(p => p.DNICDR == "E25").Select(p => p.IdPedido));
            // Type 1 reports true while 252 is unpaid. After 252 is deleted no type 1 row remains,
            // while unpaid 253 keeps type 2 true.
            Assert.True(ln.CantidadPendientesCDR_TipoPago("E25", 1));
            ln.EliminarDatosComprasExpiradasCDR(252);
            Assert.Empty(ln.ListaDatosCompra_YW(252));
            Assert.False(ln.CantidadPendientesCDR_TipoPago("E25", 1));
            Assert.True(ln.CantidadPendientesCDR_TipoPago("E25", 2));
            // An IdDatos that matches no row yields false rather than an exception.
            Assert.False(ln.ActualizarDatosCompraPE_CDR(9999, "2026-06-01 10:00:00", "OP-X"));
            // A row with only IdPedido set is rejected by the database, and the SqliteException
            // reaches the caller.
            Assert.Throws<SqliteException>(() => ln.RegistroDatosPagoEfectivoCDR(new DatosPagoEfectivoCDR { IdPedido = 254 }));
        }

        [Fact]
        public void Tupay_PendientesYPagados()
        {
            // 261 and 262 are type 2, while 263 is type 1 and is therefore the single row
            // ListaPedidosPE returns for T26.
            ln.RegistroDatosPagoEfectivoCDR(Pago(261, "T26", 2, "2099-01-01 00:00:00"));
            ln.RegistroDatosPagoEfectivoCDR(Pago(262, "T26", 2, "2099-01-01 00:00:00"));
            ln.RegistroDatosPagoEfectivoCDR(Pago(263, "T26", 1, "2099-01-01 00:00:00"));
            var tupay = ln.ListaPedidosTupay_YW("T26");
            Assert.Equal(new[] { 261, 262 }, tupay.Select(p => p.IdPedido));

            ln.ActualizarDatosCompraPE_CDR(tupay[0].IdDatos, "2026-06-02 09:00:00", "TP-261");
            ln.ActualizarDatosCompraPE_CDR(ln.ListaPedidosPE("T26").Single().IdDatos, "2026-06-02 09:00:00", "OP-263");
            // Paying 261 moves it from the pending Tupay list to the Tupay processing list. Paying
            // 263 changes neither list.
            Assert.Equal(new[] { 262 }, ln.ListaPedidosTupay_YW("T26").Select(p => p.IdPedido));
            Assert.Equal(new[] { 261 }, ln.ListaDatosProcesamientoComprasCDR_Tupay().Where(p => p.DNICDR == "T26").Select(p => p.IdPedido));
        }

        [Fact]
        public void DescontarStock_TodoONada()
        {
            // C is stocked only under another code, so K27 has no stock row for it.
            BaseDatos.Ejecutar<int>("INSERT INTO StockCDR VALUES ('K27', 'A', 10), ('K27', 'B', 2), ('OTRO', 'C', 50)");

            // 4 of A and all 2 of B are covered, leaving A at 6 and B at 0.
            Assert.Equal("OK", ln.DescontarStockCDR(new List<StockProductosRegistro> { new StockProductosRegistro { IdProducto = "A", Cantidad = 4 }, new StockProductosRegistro { IdProducto = "B", Cantidad = 2 } }, "K27"));
            // With B at 0 the call returns the product it cannot cover. The final check of A at 6
            // shows that A is not reduced, even though it had enough.
            Assert.Equal("B", ln.DescontarStockCDR(new List<StockProductosRegistro> { new StockProductosRegistro { IdProducto = "A", Cantidad = 1 }, new StockProductosRegistro { IdProducto = "B", Cantidad = 1 } }, "K27"));
            // A product with no stock row for this code is reported the same way, again without
            // touching A.
            Assert.Equal("C", ln.DescontarStockCDR(new List<StockProductosRegistro> { new StockProductosRegistro { IdProducto = "A", Cantidad = 1 }, new StockProductosRegistro { IdProducto = "C", Cantidad = 1 } }, "K27"));
            Assert.Equal(6, BaseDatos.Ejecutar<int>("SELECT Stock FROM StockCDR WHERE DNICDR = 'K27' AND IdProducto = 'A'"));
            Assert.Equal(0, BaseDatos.Ejecutar<int>("SELECT Stock FROM StockCDR WHERE DNICDR = 'K27' AND IdProducto = 'B'"));
        }

        [Fact]
        public void ReglasDePedido_SegunLasComprasDelComprador()
        {
            // With no data yet, R28 has condition 0 and no last purchase date.
            Assert.Equal(0, ln.CondicionPedidosCDR("R28"));
            Assert.Null(ln.GetUltimaFechaCompraCDR("R28"));
            ln.RegistroPeriodoCDR(new PERIODOCDR { Nombre = "Junio", FechaInicio = "2025-06-01", FechaFin = "2025-06-30", Estado = true });
            // Two R28 orders fall inside the period, one of them late on its last day. A third
            // falls the day after the period, and one order belongs to another document.
            BaseDatos.Ejecutar<int>("INSERT INTO Pedido (Documento, Fecha, Monto) VALUES ('R28', '2025-06-05 10:00:00', 100), ('R28', '2025-06-30 20:00:00', 50), ('R28', '2025-07-01 09:00:00', 400), ('OTRO', '2025-06-10', 900)");
            // Two percentages are registered for R28: 5 and 10.
            ln.RegistroPorcentajeLineaCDR(new CDR { DNICDR = "R28", Porcentaje = 5 });
            ln.RegistroPorcentajeLineaCDR(new CDR { DNICDR = "R28", Porcentaje = 10 });
            // Bronce is set to 200, and Plata is changed from 500 to 300 through its Id.
            ln.Registro_Monto_Validacion_YW(200, "Bronce");
            ln.Registro_Monto_Validacion_YW(500, "Plata");
            ln.Actualizar_Monto_Validacion_YW(ln.ListaMontoValidacion_YW().Single(m => m.Descripcion == "Plata").Id, 300, "Plata");

            // Once R28 has orders the condition becomes 1, and the last purchase date is that of
            // the latest order, the one after the period.
            Assert.Equal(1, ln.CondicionPedidosCDR("R28"));
            Assert.Equal("2025-07-01 09:00:00", ln.GetUltimaFechaCompraCDR("R28"));
            // For R28 an amount of 50 gives 1 and 150 gives 2. A document with no orders and an
            // amount of 199, one below Bronce, gives 0.
            Assert.Equal(1, ln.ValidacionMontoPedidoYW("R28", 50));
            Assert.Equal(2, ln.ValidacionMontoPedidoYW("R28", 150));
            Assert.Equal(0, ln.ValidacionMontoPedidoYW("NUEVO", 199));
            // R28 gets 15, which is 5 + 10 from its percentages. OTRO has an order in the range
            // but no percentage and gets 0.
            Assert.Equal(15, ln.CalculoAdicionalCDR_Fecha("R28", "2025-06-01", "2025-06-30"));
            Assert.Equal(0, ln.CalculoAdicionalCDR_Fecha("OTRO", "2025-06-01", "2025-06-30"));
        }

        [Fact]
        public void Rankings_DeUnCentroEnUnPeriodo()
        {
            // The returned period id is used below to scope the rankings.
            var periodo = ln.RegistroPeriodoCDR(new PERIODOCDR { Nombre = "Agosto", FechaInicio = "2025-08-01", FechaFin = "2025-08-31" });
            // Orders 291 and 292 of V29 fall inside the period, 293 falls after it and 294 belongs
            // to OTRO. The recursive CTE adds 51 W29 orders, one per client M1 to M51, with
            // amounts 1 to 51.
            BaseDatos.Ejecutar<int>(@"INSERT INTO Cliente (Documento, Nombre) VALUES ('K1', 'Ana'), ('K2', 'Beto');
                INSERT INTO Pedido (IdPedido, Documento, DNICDR, Fecha, Monto) VALUES (291, 'K1', 'V29', '2025-08-02', 100), (292, 'K2', 'V29', '2025-08-31 23:00:00', 300), (293, 'K1', 'V29', '2025-09-01', 500), (294, 'K1', 'OTRO', '2025-08-03', 900);
                INSERT INTO DetallePedido VALUES (291, 'A', 'Arroz', 2), (292, 'B', 'Bebida', 1), (292, 'A', 'Arroz', 1), (293, 'B', 'Bebida', 9), (294, 'B', 'Bebida', 9);
                WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 51) INSERT INTO Pedido (Documento, DNICDR, Fecha, Monto) SELECT 'M' || i, 'W29', '2025-08-10', i FROM n");

            // Arroz totals 2 + 1 = 3 from 291 and 292. Bebida counts only the 1 from 292, because
            // 293 is outside the period and 294 has another code.
            Assert.Equal(new[] { ("A", "Arroz", 3), ("B", "Bebida", 1) }, ln.ListaProdMasVendidos_YW("V29", periodo).Select(p => (p.IdProducto, p.Producto, p.Cantidad)));
            // K2 (300) ranks before K1 (100), since K1's 500 order lies outside the period.
            Assert.Equal(new[] { ("K2", "Beto", 300.0), ("K1", "Ana", 100.0) }, ln.ListaTOP50_YW("V29", periodo).Select(t => (t.Documento, t.Nombre, t.Monto)));
            // All 51 W29 clients qualify, but only 50 are returned.
            Assert.Equal(50, ln.ListaTOP50_YW("W29", periodo).Count);
            // An unknown period id gives an empty list.
            Assert.Empty(ln.ListaTOP50_YW("V29", 9999));
        }

        [Fact]
        public void Clientes_PorDistritoPorDocumentoYSinDescargaAutomatica()
        {
            // Two clients are in Miraflores, only Y1 with DescargaAutomatica set, and one is in
            // Surco.
            BaseDatos.Ejecutar<int>("INSERT INTO Cliente (Documento, Nombre, Distrito, DescargaAutomatica) VALUES ('Y1', 'Ana', 'Miraflores', 1), ('Y2', 'Beto', 'Miraflores', 0), ('Y3', 'Caro', 'Surco', 0)");

            // The district filter returns both Miraflores clients whatever their flag.
            Assert.Equal(new[] { "Y1", "Y2" }, ln.ListaYW_by_Distrito("Miraflores").Select(c => c.Documento));
            Assert.Equal("Caro", ln.Lista_Datos_YW_by_id("Y3").Single().Nombre);
            // An unknown document gives an empty list, not null.
            Assert.Empty(ln.Lista_Datos_YW_by_id("Y9"));
            // Clients with DescargaAutomatica 0 are listed from every district.
            Assert.Equal(new[] { "Y2", "Y3" }, ln.ListExceptionYW_Automatic_Download().Select(c => c.Documento));
        }
    }
}
