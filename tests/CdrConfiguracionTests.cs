/*
 * Checks CdrLN's setup data for centers against the shared test database: line percentages,
 * periods and first commissions, billing series, investments, commission lists, ordering days,
 * spending limits, cut-off hours, purchase types, date windows and personal data. Each test uses
 * its own DNICDR and IDPS codes, so rows from other tests cannot upset its Single or Empty checks.
 * The asserts also fix how each call fails: some return false on a missing key, while others let
 * the database's SqliteException through.
 */
using Microsoft.Data.Sqlite;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Modelos.Cliente;
using static Modelos.Cliente.CDR;

namespace Negocios.Tests
{
    public class CdrConfiguracionTests
    {
        private readonly CdrLN ln = CdrLN.getInstance();

        [Fact]
        public void PorcentajeLinea_SeRegistraListaYActualiza()
        {
            Assert.True(ln.RegistroPorcentajeLineaCDR(new CDR { DNICDR = "P14A", Porcentaje = 5 }));
            Assert.True(ln.RegistroPorcentajeLineaCDR(new CDR { DNICDR = "P14B", Porcentaje = 8 }));
            var a = ln.ListaPorcentajeLineaXCDR("P14A").Single();

            a.Porcentaje = 6.5;
            Assert.True(ln.ActualizarPorcentajeLineaCDR(a));
            Assert.Equal(6.5, ln.ListaPorcentajeLineaXCDR("P14A").Single().Porcentaje);
            Assert.Contains(ln.ListaCDRPorcentaje(), c => c.DNICDR == "P14B");
            Assert.Empty(ln.ListaPorcentajeLineaXCDR("NADIE"));
            // A missing DNICDR is reported as false, not as an exception.
            Assert.False(ln.RegistroPorcentajeLineaCDR(new CDR { Porcentaje = 5 }));
        }

        [Fact]
        public void Periodos_YLaPrimeraComisionDeUnCentro()
        {
            var enero = new PERIODOCDR { Nombre = "Enero", FechaInicio = "2024-01-01", FechaFin = "2024-01-31", Estado = true };
            // RegistroPeriodoCDR returns the new period's id, and a later period gets a larger id.
            var idEnero = ln.RegistroPeriodoCDR(enero);
            var idFebrero = ln.RegistroPeriodoCDR(new PERIODOCDR { Nombre = "Febrero", FechaInicio = "2024-02-01", FechaFin = "2024-02-29" });
            Assert.True(idFebrero > idEnero);

            enero.IDPC = idEnero;
            enero.Estado = false;
            Assert.True(ln.ActualizarPeriodoCDR(enero));
            Assert.False(ln.ListaPeriodoCDR().Single(p => p.IDPC == idEnero).Estado);
            // Creates the center's first commission for the period, starting at Monto 0.
            Assert.True(ln.RegistroInicial_CLC_CDR(idFebrero, "P15"));
            var comision = ln.ListaComisionLineaByCDR("P15").Single();
            Assert.Equal((idFebrero, 0.0), (comision.IDPC, comision.Monto));
            Assert.False(ln.RegistroInicial_CLC_CDR(idFebrero, null));
            // The database rejects a period without dates, so this throws instead of returning
            // false.
            Assert.Throws<SqliteException>(() => ln.RegistroPeriodoCDR(new PERIODOCDR { Nombre = "Sin fechas" }));
        }

        [Fact]
        public void Series_YPuntosDeVenta()
        {
            // Personal data is registered first because series are looked up by IDPS, and only
            // this record ties an IDPS to its DNICDR.
            ln.RegistrarDatosPersonalesCDR(new DatosPersonalesCDR { DNICDR = "S16A", IDPS = "PS16A", Nombre = "Centro A" });
            ln.RegistrarDatosPersonalesCDR(new DatosPersonalesCDR { DNICDR = "S16B", IDPS = "PS16B", Nombre = "Centro B" });
            Assert.True(ln.RegistroSeriePuntoVenta("S16A", "F001"));
            Assert.True(ln.RegistroSeriePuntoVenta("S16B", "F002"));

            Assert.True(ln.ActualizarSeriePuntoVenta(ln.ListaSerieCDR().Single(s => s.DNICDR == "S16A").IdSerie, "F010"));
            Assert.Equal("F010", ln.ObtenerSerieCDR("PS16A"));
            Assert.Equal("S16B", ln.ObtenerDniCDR_By_IDPSCDR("PS16B"));
            // An unknown point of sale gives null from both lookups.
            Assert.Null(ln.ObtenerSerieCDR("PS00"));
            Assert.Null(ln.ObtenerDniCDR_By_IDPSCDR("PS00"));
            Assert.False(ln.RegistroSeriePuntoVenta("S16A", null));
        }

        [Fact]
        public void Inversion_MenosSusSustracciones()
        {
            Assert.True(ln.RegistroInversionCDR(new InversionCDR { DNICDR = "I17", Monto = 1000, Fecha = "2026-01-01" }));
            Assert.True(ln.RegistroInversionCDR(new InversionCDR { DNICDR = "I17", Monto = 500, Fecha = "2026-02-01" }));
            // First must pick the 1000 row for the total below to come out right.
            var inversion = ln.ListaInversionInicialCDR().First(i => i.DNICDR == "I17");
            inversion.Monto = 1200;
            Assert.True(ln.ActualizarInversionInicialCDR(inversion));
            ln.RegistroSustraccionInversion(new SustraccionInversion { DNICDR = "I17", Monto = 300, Motivo = "Devolucion" });
            var sustraccion = ln.ListaSustraccionInversion().Single(s => s.DNICDR == "I17");
            sustraccion.Monto = 200;
            ln.ActualizarSustraccionInversion(sustraccion);

            // 1200 + 500 invested minus the 200 deduction (first stored as 300) gives 1500, and a
            // center with no rows gives 0.
            Assert.Equal(1500, ln.CalculoInversionCDR("I17"));
            Assert.Equal(0, ln.CalculoInversionCDR("NADIE"));
            Assert.False(ln.RegistroInversionCDR(new InversionCDR { Monto = 1 }));
            // Without a DNICDR the investment returns false, but the deduction throws a
            // SqliteException.
            Assert.Throws<SqliteException>(() => ln.RegistroSustraccionInversion(new SustraccionInversion { Monto = 1 }));
        }

        [Fact]
        public void Comisiones_UnaOTodaLaListaONinguna()
        {
            var periodo = ln.RegistroPeriodoCDR(new PERIODOCDR { Nombre = "Marzo", FechaInicio = "2024-03-01", FechaFin = "2024-03-31" });
            ln.RegistroInicial_CLC_CDR(periodo, "C18A");
            ln.RegistroInicial_CLC_CDR(periodo, "C18B");
            var a = ln.ListaComisionLineaByCDR("C18A").Single();
            var b = ln.ListaComisionLineaByCDR("C18B").Single();
            a.Monto = 100;
            Assert.True(ln.ActualizarComisionLineaCDR(a));

            a.Monto = 150;
            b.Monto = 80;
            // Saves both amounts together, so C18A becomes 150 and C18B becomes 80.
            Assert.True(ln.ActualizarComisionLineaCDRLista(new List<ComisionLineaCDR> { a, b }));
            a.Monto = 999;
            b.DNICDR = null;
            // The list is all or nothing: B's null DNICDR makes the call return false, and A's 999
            // is not kept, as the next asserts show.
            Assert.False(ln.ActualizarComisionLineaCDRLista(new List<ComisionLineaCDR> { a, b }));
            Assert.Equal(150, ln.ListaComisionLineaByCDR("C18A").Single().Monto);
            Assert.Equal(80, ln.ListaComisionLineaByCDR("C18B").Single().Monto);

            Assert.True(ln.RegistrarSustraccionComisionesLC(new SustraccionComisionesLC { DNICDR = "C18A", Monto = 20, Motivo = "Ajuste", Fecha = "2024-04-01" }));
            Assert.Equal(20, ln.ListaSustraccionComisionLineaByCDR("C18A").Single().Monto);
            // Deductions are kept per center, so C18B has none.
            Assert.Empty(ln.ListaSustraccionComisionLineaByCDR("C18B"));
            Assert.False(ln.RegistrarSustraccionComisionesLC(new SustraccionComisionesLC { Monto = 1 }));
        }

        [Fact]
        public void DiasDePedido_LineaDeCreditoYEmergencia()
        {
            var dias = ln.ListaDiasPedidoLineaCreditoCDR();
            // There are seven day rows, and the asserts below assume that none is active before
            // this test.
            Assert.Equal(7, dias.Count);
            dias[0].Estado = true;
            dias[4].Estado = true;
            dias[5].Emergencia = true;
            Assert.True(ln.ActualizarEstadoDiasPedidoLC(dias[0]));
            Assert.True(ln.ActualizarEstadoDiasPedidoLC(dias[4]));
            Assert.True(ln.ActualizarCondicionEmergencia(dias[5]));

            // List positions 0 and 4 are IdDia 1 and 5, and position 5 is IdDia 6.
            Assert.Equal(new[] { 1, 5 }, ln.ListaDiasActivosLineaCreditoCDR().Select(d => d.IdDia));
            Assert.Equal(new[] { 6 }, ln.ListaDiasActivosEmergencia().Select(d => d.IdDia));
            Assert.True(ln.ListaDiasCondicionEmergencia().Single(d => d.IdDia == 6).Emergencia);
            // IdDia 8 has no row, so the update returns false.
            Assert.False(ln.ActualizarEstadoDiasPedidoLC(new DiasPedidosLineaCreditoCDR { IdDia = 8, Estado = true }));
        }

        [Fact]
        public void LimitesSD_ElActivoDeCadaCentro()
        {
            Assert.True(ln.RegistroLimiteSD("L20", 300, false));
            Assert.True(ln.RegistroLimiteSD("L20", 500, true));
            // Only the active limit counts, so the inactive 300 is ignored and 500 is returned.
            Assert.Equal(500, ln.Get_Monto_SD_YW("L20"));
            var activo = ln.ListaLimite_DNICDR("L20").Single(l => l.Estado);

            activo.Limite = 750;
            ln.ActualizarLimiteSD(activo);
            Assert.Equal(750, ln.Get_Monto_SD_YW("L20"));
            // Both limits stay stored, and only the active one changed.
            Assert.Equal(2, ln.ListaLimiteSD().Count(l => l.DNICDR == "L20"));
            Assert.Equal(0, ln.Get_Monto_SD_YW("NADIE"));
            Assert.False(ln.RegistroLimiteSD(null, 1, true));
            activo.DNICDR = null;
            // A null DNICDR returns false on register but throws on update.
            Assert.Throws<SqliteException>(() => ln.ActualizarLimiteSD(activo));
        }

        [Fact]
        public void HorasLimite_DeUnPuntoDeVenta()
        {
            // The new id comes back as text, which is why the comparison uses ToString.
            var id = ln.RegistrarLimiteHoras_YW(new Horas_Limite_YW { IDPS = "PS21A", HoraLimite = "18:00" });
            ln.RegistrarLimiteHoras_YW(new Horas_Limite_YW { IDPS = "PS21B", HoraLimite = "17:00" });
            var limite = ln.GetHorasLimiteYW("PS21A");
            Assert.Equal((id, "18:00"), (limite.Id.ToString(), limite.HoraLimite));

            limite.HoraLimite = "19:30";
            ln.ActualizarLimiteHoras_YW(limite);
            Assert.Equal("19:30", ln.GetHorasLimiteYW("PS21A").HoraLimite);
            ln.EliminarLimiteHoras_YW(limite.Id);
            // After deletion, the lookup by IDPS returns null.
            Assert.Null(ln.GetHorasLimiteYW("PS21A"));
            Assert.Contains(ln.Lista_Horas_Limite_YW(), h => h.IDPS == "PS21B");
            // The database rejects a missing HoraLimite.
            Assert.Throws<SqliteException>(() => ln.RegistrarLimiteHoras_YW(new Horas_Limite_YW { IDPS = "PS21C" }));
        }

        [Fact]
        public void TiposDeCompra_LineaDeCreditoSoloConPorcentaje()
        {
            ln.RegistroPorcentajeLineaCDR(new CDR { DNICDR = "T22", Porcentaje = 5 });

            // Credit line is offered only to centers with a registered percentage, and country CO
            // gets no purchase types at all.
            Assert.Equal(new[] { "Contado", "Linea de credito" }, ln.ListaTipoCompraCDR("PE", "T22").Select(t => t.Descripcion));
            Assert.Equal(new[] { "Contado" }, ln.ListaTipoCompraCDR("PE", "SINLINEA").Select(t => t.Descripcion));
            Assert.Empty(ln.ListaTipoCompraCDR("CO", "T22"));
        }

        [Fact]
        public void FechasDeComisionYDeEvaluacion()
        {
            Assert.True(ln.ActualizarFechasPedidoComision(new FechaPedidoComisionCDR { FechaInicio = "2026-05-01", FechaFin = "2026-05-10" }));
            Assert.True(ln.ActualizarFechasEvaluacionPedidoCDR(new FechaPedidoComisionCDR { FechaInicio = "2026-05-20", FechaFin = "2026-05-25" }));

            var comision = ln.ListaFechasPedidoComisionCDR().Single();
            var evaluacion = ln.ListaFechasEvaluacionPedidoCDR().Single();
            // Both windows share one list type: Id 1 is the commission window and Id 2 is the
            // evaluation window.
            Assert.Equal((1, "2026-05-01", "2026-05-10"), (comision.Id, comision.FechaInicio, comision.FechaFin));
            Assert.Equal((2, "2026-05-20", "2026-05-25"), (evaluacion.Id, evaluacion.FechaInicio, evaluacion.FechaFin));
        }

        [Fact]
        public void DatosPersonales_ElCentroYElAdministrador()
        {
            var datos = new DatosPersonalesCDR { DNICDR = "D24A", IDPS = "PS24", Nombre = "Centro Norte", Telefono = "111", Correo = "norte@centro.pe", Direccion = "Av. Uno" };
            Assert.True(ln.RegistrarDatosPersonalesCDR(datos));
            Assert.True(ln.RegistrarDatosPersonalesCDR(new DatosPersonalesCDR { DNICDR = "D24B", IDPS = "PS25", Nombre = "Centro Sur" }));
            // Registering the same DNICDR a second time returns false.
            Assert.False(ln.RegistrarDatosPersonalesCDR(datos));

            datos.Telefono = "222";
            datos.IDPS = "PS99";
            // The regular update saves Telefono but keeps the stored IDPS, while the admin update
            // below overwrites it with PS99.
            Assert.True(ln.ActualizarDatosPersonalesCDR(datos));
            var guardado = ln.ListaDatosPersonalesCDR("D24A").Single();
            Assert.Equal(("222", "PS24"), (guardado.Telefono, guardado.IDPS));
            ln.ActualizarDatosPersonalesCDR_ADMIN(datos);
            Assert.Equal("PS99", ln.ListaDatosPersonalesCDR("D24A").Single().IDPS);
            Assert.Contains(ln.ListaDatosPersonalesCDR_Admin(), d => d.DNICDR == "D24B");

            datos.Nombre = null;
            // A null Nombre returns false on the regular update but throws on the admin one.
            Assert.False(ln.ActualizarDatosPersonalesCDR(datos));
            Assert.Throws<SqliteException>(() => ln.ActualizarDatosPersonalesCDR_ADMIN(datos));
        }
    }
}
