/*
 * Data-access singleton for the CDR side of the system. It covers commission and evaluation date
 * windows, credit-line percentages, periods, sales series, investment and subtraction ledgers,
 * hour and amount limits, pending and settled payments in PagoCDR, stock deduction, and per-period
 * reports. Each method gets a connection from Conexion, runs Dapper statements, and disposes the
 * connection at the end of its using block. Writes usually report success as "rows affected > 0".
 * Several figures are computed entirely in SQL: net investment, the additional amount from orders
 * and the latest percentage, and how many validation thresholds a total reaches. Two methods wrap
 * their work in a transaction: the commission batch update and the stock deduction.
 */
using Dapper;
using Modelos;
using System.Collections.Generic;
using System.Linq;
using static Modelos.Cliente;
using static Modelos.Cliente.CDR;

namespace Datos
{
    public class CdrDAO
    {
        /// <summary>
        /// Lazily created instance returned by getInstance. Inside methods with a parameter named
        /// objCDR, that name refers to the parameter, not this field.
        /// </summary>
        private static CdrDAO objCDR;
        private CdrDAO() { }
        public static CdrDAO getInstance()
        {
            if (objCDR == null)
            {
                objCDR = new CdrDAO();
            }
            return objCDR;
        }

        /// <summary>
        /// FechaPedido holds date windows identified by Tipo. The COMISION and EVALUACION wrappers
        /// both read through this helper.
        /// </summary>
        private List<FechaPedidoComisionCDR> ListaFechasPedido(string tipo)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<FechaPedidoComisionCDR>("SELECT * FROM FechaPedido WHERE Tipo = @tipo", new { tipo }).ToList();
            }
        }

        /// <summary>
        /// Updates every FechaPedido row with the given Tipo, not a single row chosen by key. It
        /// returns true when at least one row changed, and false when no row of that Tipo exists.
        /// </summary>
        private bool ActualizarFechasPedido(FechaPedidoComisionCDR objCDR, string tipo)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("UPDATE FechaPedido SET FechaInicio = @FechaInicio, FechaFin = @FechaFin WHERE Tipo = @tipo", new { objCDR.FechaInicio, objCDR.FechaFin, tipo }) > 0;
            }
        }

        public bool RegistroPorcentajeLineaCDR(CDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("INSERT INTO PorcentajeLineaCDR (DNICDR, Porcentaje) VALUES (@DNICDR, @Porcentaje)", objCDR) > 0;
            }
        }

        public List<CDR> ListaCDRPorcentaje()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<CDR>("SELECT * FROM PorcentajeLineaCDR").ToList();
            }
        }

        /// <summary>
        /// One DNI can have several percentage rows, and this returns all of them.
        /// CalculoAdicionalCDR_Fecha, by contrast, uses only the one with the highest IdPorcentaje.
        /// </summary>
        public List<CDR> ListaPorcentajeLineaXCDR(string DNICDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<CDR>("SELECT * FROM PorcentajeLineaCDR WHERE DNICDR = @DNICDR", new { DNICDR }).ToList();
            }
        }

        /// <summary>
        /// The row is matched by IdPorcentaje, and DNICDR is rewritten as well, so the row can be
        /// moved to another CDR.
        /// </summary>
        public bool ActualizarPorcentajeLineaCDR(CDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("UPDATE PorcentajeLineaCDR SET DNICDR = @DNICDR, Porcentaje = @Porcentaje WHERE IdPorcentaje = @IdPorcentaje", objCDR) > 0;
            }
        }

        public List<PERIODOCDR> ListaPeriodoCDR()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<PERIODOCDR>("SELECT * FROM PeriodoCDR").ToList();
            }
        }

        /// <summary>
        /// RETURNING IDPC makes the insert yield the new period's key, which
        /// ExecuteScalar&lt;int&gt; reads. It can then be passed to RegistroInicial_CLC_CDR.
        /// </summary>
        public int RegistroPeriodoCDR(PERIODOCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.ExecuteScalar<int>("INSERT INTO PeriodoCDR (Nombre, FechaInicio, FechaFin, Estado) VALUES (@Nombre, @FechaInicio, @FechaFin, @Estado) RETURNING IDPC", objCDR);
            }
        }

        public bool ActualizarPeriodoCDR(PERIODOCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("UPDATE PeriodoCDR SET Nombre = @Nombre, FechaInicio = @FechaInicio, FechaFin = @FechaFin, Estado = @Estado WHERE IDPC = @IDPC", objCDR) > 0;
            }
        }

        /// <summary>
        /// Creates the commission row for a period and CDR with Monto fixed at 0. Later amounts are
        /// written through ActualizarComisionLineaCDR, matched by IdComision.
        /// </summary>
        public bool RegistroInicial_CLC_CDR(int IDPC, string dniCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("INSERT INTO ComisionLineaCDR (IDPC, DNICDR, Monto) VALUES (@IDPC, @dniCDR, 0)", new { IDPC, dniCDR }) > 0;
            }
        }

        public List<SerieCDR> ListaSerieCDR()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<SerieCDR>("SELECT * FROM SerieCDR").ToList();
            }
        }

        public bool RegistroSeriePuntoVenta(string dniCDR, string serie)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("INSERT INTO SerieCDR (DNICDR, Serie) VALUES (@dniCDR, @serie)", new { dniCDR, serie }) > 0;
            }
        }

        public bool RegistroLimiteSD(string dniCDR, double limite, bool estado)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("INSERT INTO LimiteSD (DNICDR, Limite, Estado) VALUES (@dniCDR, @limite, @estado)", new { dniCDR, limite, estado }) > 0;
            }
        }

        public bool ActualizarSeriePuntoVenta(int idSerie, string serie)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("UPDATE SerieCDR SET Serie = @serie WHERE IdSerie = @idSerie", new { idSerie, serie }) > 0;
            }
        }

        /// <summary>
        /// Maps an IDPS to a series by joining SerieCDR with DatosPersonalesCDR on DNICDR. If
        /// several series match, the first row returned is used. No match gives null.
        /// </summary>
        public string ObtenerSerieCDR(string PSCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.ExecuteScalar<string>("SELECT s.Serie FROM SerieCDR s JOIN DatosPersonalesCDR d ON d.DNICDR = s.DNICDR WHERE d.IDPS = @PSCDR", new { PSCDR });
            }
        }

        public bool RegistroInversionCDR(InversionCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("INSERT INTO InversionCDR (DNICDR, Monto, Fecha) VALUES (@DNICDR, @Monto, @Fecha)", objCDR) > 0;
            }
        }

        /// <summary>
        /// Matched by IdInversion; DNICDR, Monto and Fecha are all overwritten from objCDR.
        /// </summary>
        public bool ActualizarInversionInicialCDR(InversionCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("UPDATE InversionCDR SET DNICDR = @DNICDR, Monto = @Monto, Fecha = @Fecha WHERE IdInversion = @IdInversion", objCDR) > 0;
            }
        }

        public List<InversionCDR> ListaInversionInicialCDR()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<InversionCDR>("SELECT * FROM InversionCDR").ToList();
            }
        }

        /// <summary>
        /// Returns null when no DatosPersonalesCDR row has this IDPS.
        /// </summary>
        public string ObtenerDniCDR_By_IDPSCDR(string IDPSCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.ExecuteScalar<string>("SELECT DNICDR FROM DatosPersonalesCDR WHERE IDPS = @IDPSCDR", new { IDPSCDR });
            }
        }

        /// <summary>
        /// Wraps the single item in a list so that it goes through the same transactional path as a
        /// batch.
        /// </summary>
        public bool ActualizarComisionLineaCDR(ComisionLineaCDR objCDR)
        {
            return ActualizarComisionLineaCDRLista(new List<ComisionLineaCDR> { objCDR });
        }

        /// <summary>
        /// Dapper runs the UPDATE once per element inside the transaction and sums the affected
        /// rows. The result is true if any element matched, even when others did not. An empty list
        /// gives false but is still committed. An exception before Commit leaves the transaction
        /// uncommitted when it is disposed.
        /// </summary>
        public bool ActualizarComisionLineaCDRLista(List<ComisionLineaCDR> objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            using (var tran = con.BeginTransaction())
            {
                var filas = con.Execute("UPDATE ComisionLineaCDR SET IDPC = @IDPC, DNICDR = @DNICDR, Monto = @Monto WHERE IdComision = @IdComision", objCDR, tran);
                tran.Commit();
                return filas > 0;
            }
        }

        public List<DiasPedidosLineaCreditoCDR> ListaDiasPedidoLineaCreditoCDR()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DiasPedidosLineaCreditoCDR>("SELECT * FROM DiaPedido").ToList();
            }
        }

        public List<LimiteSD> ListaLimite_DNICDR(string dni)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<LimiteSD>("SELECT * FROM LimiteSD WHERE DNICDR = @dni", new { dni }).ToList();
            }
        }

        public List<LimiteSD> ListaLimiteSD()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<LimiteSD>("SELECT * FROM LimiteSD").ToList();
            }
        }

        public List<Horas_Limite_YW> Lista_Horas_Limite_YW()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<Horas_Limite_YW>("SELECT * FROM HorasLimite").ToList();
            }
        }

        /// <summary>
        /// QueryFirstOrDefault returns null when the IDPS has no HorasLimite row, so callers must
        /// check for null.
        /// </summary>
        public Horas_Limite_YW GetHorasLimiteYW(string idps)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.QueryFirstOrDefault<Horas_Limite_YW>("SELECT * FROM HorasLimite WHERE IDPS = @idps", new { idps });
            }
        }

        /// <summary>
        /// RETURNING Id yields the generated key, which is read back as a string.
        /// </summary>
        public string RegistrarLimiteHoras_YW(Horas_Limite_YW objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.ExecuteScalar<string>("INSERT INTO HorasLimite (IDPS, HoraLimite) VALUES (@IDPS, @HoraLimite) RETURNING Id", objCDR);
            }
        }

        public void ActualizarLimiteHoras_YW(Horas_Limite_YW objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Matched by Id, and IDPS is overwritten as well, so the limit can be reassigned
                // to another IDPS.
                con.Execute("UPDATE HorasLimite SET IDPS = @IDPS, HoraLimite = @HoraLimite WHERE Id = @Id", objCDR);
            }
        }

        public void EliminarLimiteHoras_YW(int id)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("DELETE FROM HorasLimite WHERE Id = @id", new { id });
            }
        }

        public List<SustraccionInversion> ListaSustraccionInversion()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<SustraccionInversion>("SELECT * FROM SustraccionInversion").ToList();
            }
        }

        public void ActualizarLimiteSD(LimiteSD objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE LimiteSD SET DNICDR = @DNICDR, Limite = @Limite, Estado = @Estado WHERE IdLimite = @IdLimite", objCDR);
            }
        }

        public void RegistroSustraccionInversion(SustraccionInversion objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO SustraccionInversion (DNICDR, Monto, Motivo, Fecha) VALUES (@DNICDR, @Monto, @Motivo, @Fecha)", objCDR);
            }
        }

        public void ActualizarSustraccionInversion(SustraccionInversion objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE SustraccionInversion SET DNICDR = @DNICDR, Monto = @Monto, Motivo = @Motivo, Fecha = @Fecha WHERE IdSustraccion = @IdSustraccion", objCDR);
            }
        }

        /// <summary>
        /// Only Estado changes. The Emergencia flag of the same DiaPedido row is changed separately
        /// by ActualizarCondicionEmergencia.
        /// </summary>
        public bool ActualizarEstadoDiasPedidoLC(DiasPedidosLineaCreditoCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("UPDATE DiaPedido SET Estado = @Estado WHERE IdDia = @IdDia", objCDR) > 0;
            }
        }

        /// <summary>
        /// Returns purchase types for the country. Types with LineaCredito = 0 are always included,
        /// while credit-line types appear only if the document has at least one PorcentajeLineaCDR
        /// row. A document with no percentage row therefore sees only the LineaCredito = 0 types.
        /// </summary>
        public List<ComboTipoCompraCDR> ListaTipoCompraCDR(string pais, string documento)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ComboTipoCompraCDR>("SELECT * FROM TipoCompra WHERE Pais = @pais AND (LineaCredito = 0 OR EXISTS (SELECT 1 FROM PorcentajeLineaCDR WHERE DNICDR = @documento))", new { pais, documento }).ToList();
            }
        }

        /// <summary>
        /// Only days flagged Estado = 1. ListaDiasActivosEmergencia filters on the separate
        /// Emergencia flag instead.
        /// </summary>
        public List<DiasPedidosLineaCreditoCDR> ListaDiasActivosLineaCreditoCDR()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DiasPedidosLineaCreditoCDR>("SELECT * FROM DiaPedido WHERE Estado = 1").ToList();
            }
        }

        public List<DiasPedidosLineaCreditoCDR> ListaDiasActivosEmergencia()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DiasPedidosLineaCreditoCDR>("SELECT * FROM DiaPedido WHERE Emergencia = 1").ToList();
            }
        }

        /// <summary>
        /// The COMISION window; it must match the literal used by ActualizarFechasPedidoComision.
        /// </summary>
        public List<FechaPedidoComisionCDR> ListaFechasPedidoComisionCDR()
        {
            return ListaFechasPedido("COMISION");
        }

        public bool ActualizarFechasPedidoComision(FechaPedidoComisionCDR objCDR)
        {
            return ActualizarFechasPedido(objCDR, "COMISION");
        }

        public List<ComisionLineaCDR> ListaComisionLineaByCDR(string dniCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<ComisionLineaCDR>("SELECT * FROM ComisionLineaCDR WHERE DNICDR = @dniCDR", new { dniCDR }).ToList();
            }
        }

        public List<SustraccionComisionesLC> ListaSustraccionComisionLineaByCDR(string dniCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<SustraccionComisionesLC>("SELECT * FROM SustraccionComisionLC WHERE DNICDR = @dniCDR", new { dniCDR }).ToList();
            }
        }

        public bool RegistrarSustraccionComisionesLC(SustraccionComisionesLC objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("INSERT INTO SustraccionComisionLC (DNICDR, Monto, Motivo, Fecha) VALUES (@DNICDR, @Monto, @Motivo, @Fecha)", objCDR) > 0;
            }
        }

        public bool RegistrarDatosPersonalesCDR(DatosPersonalesCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("INSERT INTO DatosPersonalesCDR (DNICDR, IDPS, Nombre, Telefono, Correo, Direccion) VALUES (@DNICDR, @IDPS, @Nombre, @Telefono, @Correo, @Direccion)", objCDR) > 0;
            }
        }

        public List<DatosPersonalesCDR> ListaDatosPersonalesCDR(string dniCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DatosPersonalesCDR>("SELECT * FROM DatosPersonalesCDR WHERE DNICDR = @dniCDR", new { dniCDR }).ToList();
            }
        }

        /// <summary>
        /// Matched by DNICDR and never changes IDPS. ActualizarDatosPersonalesCDR_ADMIN is the
        /// variant that also rewrites IDPS.
        /// </summary>
        public bool ActualizarDatosPersonalesCDR(DatosPersonalesCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("UPDATE DatosPersonalesCDR SET Nombre = @Nombre, Telefono = @Telefono, Correo = @Correo, Direccion = @Direccion WHERE DNICDR = @DNICDR", objCDR) > 0;
            }
        }

        /// <summary>
        /// Creates a payment row. Until FechaPago is set, it counts as pending in ListaPedidosPE,
        /// ListaPedidosTupay_YW, CantidadPendientesCDR_TipoPago and ListaComprasExpiradasCDR.
        /// </summary>
        public void RegistroDatosPagoEfectivoCDR(DatosPagoEfectivoCDR objDatos)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("INSERT INTO PagoCDR (IdPedido, DNICDR, TipoPago, CodigoPago, Monto, FechaExpiracion, FechaPago, NumOperacion) VALUES (@IdPedido, @DNICDR, @TipoPago, @CodigoPago, @Monto, @FechaExpiracion, @FechaPago, @NumOperacion)", objDatos);
            }
        }

        /// <summary>
        /// Pending payments (FechaPago IS NULL) of TipoPago 1 for this CDR. ListaPedidosTupay_YW
        /// reads the same table with TipoPago 2.
        /// </summary>
        public List<DatosPagoEfectivoCDR> ListaPedidosPE(string dniCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DatosPagoEfectivoCDR>("SELECT * FROM PagoCDR WHERE DNICDR = @dniCDR AND TipoPago = 1 AND FechaPago IS NULL", new { dniCDR }).ToList();
            }
        }

        public List<DatosTupayCDR> ListaPedidosTupay_YW(string dniCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DatosTupayCDR>("SELECT * FROM PagoCDR WHERE DNICDR = @dniCDR AND TipoPago = 2 AND FechaPago IS NULL", new { dniCDR }).ToList();
            }
        }

        /// <summary>
        /// Setting FechaPago moves the row out of the pending lists and into
        /// ListaDatosProcesamientoComprasCDR or its Tupay variant, depending on TipoPago.
        /// </summary>
        public bool ActualizarDatosCompraPE_CDR(int idDatos, string fechapago, string numoperacion)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("UPDATE PagoCDR SET FechaPago = @fechapago, NumOperacion = @numoperacion WHERE IdDatos = @idDatos", new { idDatos, fechapago, numoperacion }) > 0;
            }
        }

        /// <summary>
        /// Settled payments (FechaPago set) of TipoPago 1 for every CDR; the _Tupay method below is
        /// the TipoPago 2 counterpart.
        /// </summary>
        public List<DatosProcesamientoComprasCDR> ListaDatosProcesamientoComprasCDR()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DatosProcesamientoComprasCDR>("SELECT * FROM PagoCDR WHERE TipoPago = 1 AND FechaPago IS NOT NULL").ToList();
            }
        }

        public List<DatosProcesamientoComprasCDR> ListaDatosProcesamientoComprasCDR_Tupay()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DatosProcesamientoComprasCDR>("SELECT * FROM PagoCDR WHERE TipoPago = 2 AND FechaPago IS NOT NULL").ToList();
            }
        }

        /// <summary>
        /// Selects unpaid rows whose FechaExpiracion is earlier than the local time. SQLite
        /// compares the values as text, so FechaExpiracion must be stored in the same 'YYYY-MM-DD
        /// HH:MM:SS' form that datetime() produces.
        /// </summary>
        public List<DatosPagoEfectivoCDR> ListaComprasExpiradasCDR()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DatosPagoEfectivoCDR>("SELECT * FROM PagoCDR WHERE FechaPago IS NULL AND FechaExpiracion < datetime('now', 'localtime')").ToList();
            }
        }

        public List<DatosCompraPE_IDOP> ListaDatosCompra_YW(int IdPedido)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DatosCompraPE_IDOP>("SELECT * FROM PagoCDR WHERE IdPedido = @IdPedido", new { IdPedido }).ToList();
            }
        }

        /// <summary>
        /// Deletes every PagoCDR row for the order, whatever its FechaPago.
        /// </summary>
        public void EliminarDatosComprasExpiradasCDR(int IdPedido)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("DELETE FROM PagoCDR WHERE IdPedido = @IdPedido", new { IdPedido });
            }
        }

        /// <summary>
        /// For each product, Stock drops only if it is at least the requested quantity. Zero rows
        /// affected, from missing stock or no StockCDR row, returns that product's id at once,
        /// before Commit. Disposing the uncommitted transaction then discards the earlier
        /// decrements. With A×2 and B×5 against stock A=3 and B=4, B fails, B's id is returned, and
        /// A stays at 3. An empty list returns "OK".
        /// </summary>
        public string DescontarStockCDR(List<StockProductosRegistro> listaStock, string dniCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            using (var tran = con.BeginTransaction())
            {
                foreach (var producto in listaStock)
                {
                    if (con.Execute("UPDATE StockCDR SET Stock = Stock - @Cantidad WHERE DNICDR = @dniCDR AND IdProducto = @IdProducto AND Stock >= @Cantidad", new { producto.Cantidad, dniCDR, producto.IdProducto }, tran) == 0)
                    {
                        return producto.IdProducto;
                    }
                }
                tran.Commit();
                return "OK";
            }
        }

        public bool CantidadPendientesCDR_TipoPago(string dniCDR, int TipoPago)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // EXISTS yields 1 or 0, which Dapper reads as true or false: whether the CDR has
                // any unpaid row of this payment type.
                return con.ExecuteScalar<bool>("SELECT EXISTS (SELECT 1 FROM PagoCDR WHERE DNICDR = @dniCDR AND TipoPago = @TipoPago AND FechaPago IS NULL)", new { dniCDR, TipoPago });
            }
        }

        /// <summary>
        /// Returns every DiaPedido row, exactly as ListaDiasPedidoLineaCreditoCDR does.
        /// </summary>
        public List<DiasPedidosLineaCreditoCDR> ListaDiasCondicionEmergencia()
        {
            return ListaDiasPedidoLineaCreditoCDR();
        }

        public bool ActualizarCondicionEmergencia(DiasPedidosLineaCreditoCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Only the Emergencia flag changes. Estado is handled by
                // ActualizarEstadoDiasPedidoLC.
                return con.Execute("UPDATE DiaPedido SET Emergencia = @Emergencia WHERE IdDia = @IdDia", objCDR) > 0;
            }
        }

        public string GetUltimaFechaCompraCDR(string documento)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // MAX over no orders is NULL, so a document without orders gives null.
                return con.ExecuteScalar<string>("SELECT MAX(Fecha) FROM Pedido WHERE Documento = @documento", new { documento });
            }
        }

        public List<DatosPersonalesCDR> ListaDatosPersonalesCDR_Admin()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<DatosPersonalesCDR>("SELECT * FROM DatosPersonalesCDR").ToList();
            }
        }

        public void ActualizarDatosPersonalesCDR_ADMIN(DatosPersonalesCDR objCDR)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE DatosPersonalesCDR SET IDPS = @IDPS, Nombre = @Nombre, Telefono = @Telefono, Correo = @Correo, Direccion = @Direccion WHERE DNICDR = @DNICDR", objCDR);
            }
        }

        /// <summary>
        /// The EVALUACION window, stored in the same FechaPedido table as the commission window.
        /// </summary>
        public List<FechaPedidoComisionCDR> ListaFechasEvaluacionPedidoCDR()
        {
            return ListaFechasPedido("EVALUACION");
        }

        public bool ActualizarFechasEvaluacionPedidoCDR(FechaPedidoComisionCDR objCDR)
        {
            return ActualizarFechasPedido(objCDR, "EVALUACION");
        }

        public int CondicionPedidosCDR(string documento)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // EXISTS gives 1 if the document has any order and 0 otherwise, returned as an
                // int.
                return con.ExecuteScalar<int>("SELECT EXISTS (SELECT 1 FROM Pedido WHERE Documento = @documento)", new { documento });
            }
        }

        public int ValidacionMontoPedidoYW(string documento, double montoValidar)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Sums the document's orders dated inside any period with Estado = 1, adds
                // montoValidar, and counts the thresholds at or below that total. With thresholds
                // 100, 500 and 1000, in-period orders of 350 and montoValidar 200, the total is
                // 550 and the result is 2. TOTAL yields 0.0 when there are no orders, so only
                // montoValidar counts then.
                return con.ExecuteScalar<int>("SELECT COUNT(*) FROM MontoValidacion WHERE Monto <= @montoValidar + (SELECT TOTAL(p.Monto) FROM Pedido p WHERE p.Documento = @documento AND EXISTS (SELECT 1 FROM PeriodoCDR c WHERE c.Estado = 1 AND date(p.Fecha) BETWEEN c.FechaInicio AND c.FechaFin))", new { documento, montoValidar });
            }
        }

        public double CalculoInversionCDR(string documento)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Net investment equals the sum of investments minus the sum of subtractions; 1000
                // invested and 250 subtracted gives 750. TOTAL makes an empty side count as 0.
                return con.ExecuteScalar<double>("SELECT (SELECT TOTAL(Monto) FROM InversionCDR WHERE DNICDR = @documento) - (SELECT TOTAL(Monto) FROM SustraccionInversion WHERE DNICDR = @documento)", new { documento });
            }
        }

        public double CalculoAdicionalCDR_Fecha(string documento, string fecha_inicio, string fecha_fin)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Multiplies the sum of order amounts in the date range by the latest percentage
                // (highest IdPorcentaje) and divides by 100. Orders of 200 and 300 at 4 percent
                // give 20. date(Fecha) drops the time, so both bounds are inclusive 'YYYY-MM-DD'
                // text. A NULL result is returned by Dapper as 0.
                return con.ExecuteScalar<double>("SELECT TOTAL(Monto) * (SELECT Porcentaje FROM PorcentajeLineaCDR WHERE DNICDR = @documento ORDER BY IdPorcentaje DESC LIMIT 1) / 100 FROM Pedido WHERE Documento = @documento AND date(Fecha) BETWEEN @fecha_inicio AND @fecha_fin", new { documento, fecha_inicio, fecha_fin });
            }
        }

        public List<ProdMasVendidos_YW> ListaProdMasVendidos_YW(string dniCDR, int IDP)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Joining PeriodoCDR on IDPC = @IDP selects a single period row to bound the
                // dates, so an unknown IDP returns an empty list. Quantities are summed per
                // product, largest first.
                return con.Query<ProdMasVendidos_YW>("SELECT d.IdProducto, d.Producto, SUM(d.Cantidad) AS Cantidad FROM Pedido p JOIN DetallePedido d ON d.IdPedido = p.IdPedido JOIN PeriodoCDR c ON c.IDPC = @IDP WHERE p.DNICDR = @dniCDR AND date(p.Fecha) BETWEEN c.FechaInicio AND c.FechaFin GROUP BY d.IdProducto ORDER BY Cantidad DESC", new { dniCDR, IDP }).ToList();
            }
        }

        public List<Top50Clientes> ListaTOP50_YW(string dniCDR, int IDP)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Totals order amounts per document inside the period, keeping at most 50, largest
                // first. The LEFT JOIN keeps documents that have no Cliente row, leaving their
                // Nombre null.
                return con.Query<Top50Clientes>("SELECT p.Documento, l.Nombre, SUM(p.Monto) AS Monto FROM Pedido p JOIN PeriodoCDR c ON c.IDPC = @IDP LEFT JOIN Cliente l ON l.Documento = p.Documento WHERE p.DNICDR = @dniCDR AND date(p.Fecha) BETWEEN c.FechaInicio AND c.FechaFin GROUP BY p.Documento ORDER BY Monto DESC LIMIT 50", new { dniCDR, IDP }).ToList();
            }
        }

        public List<MontosValidacion> ListaMontoValidacion_YW()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<MontosValidacion>("SELECT * FROM MontoValidacion").ToList();
            }
        }

        public void Registro_Monto_Validacion_YW(double monto, string descripcion)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Adds a threshold that ValidacionMontoPedidoYW starts counting at once.
                con.Execute("INSERT INTO MontoValidacion (Monto, Descripcion) VALUES (@monto, @descripcion)", new { monto, descripcion });
            }
        }

        public void Actualizar_Monto_Validacion_YW(int id, double monto, string descripcion)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                con.Execute("UPDATE MontoValidacion SET Monto = @monto, Descripcion = @descripcion WHERE Id = @id", new { id, monto, descripcion });
            }
        }

        public List<Cliente> ListaYW_by_Distrito(string distrito)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<Cliente>("SELECT * FROM Cliente WHERE Distrito = @distrito", new { distrito }).ToList();
            }
        }

        public List<Cliente> Lista_Datos_YW_by_id(string id)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Filters Cliente by Documento, so the id argument is a document number; the
                // result is a list and is empty when nothing matches.
                return con.Query<Cliente>("SELECT * FROM Cliente WHERE Documento = @id", new { id }).ToList();
            }
        }

        public List<YW_Automatic_Download> ListExceptionYW_Automatic_Download()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Clients with DescargaAutomatica = 0, mapped into YW_Automatic_Download objects.
                return con.Query<YW_Automatic_Download>("SELECT * FROM Cliente WHERE DescargaAutomatica = 0").ToList();
            }
        }

        public double Get_Monto_SD_YW(string doc_yw)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Reads the Limite of the document's row with Estado = 1. If several are active,
                // the first returned is used. With none, Dapper yields 0.
                return con.ExecuteScalar<double>("SELECT Limite FROM LimiteSD WHERE DNICDR = @doc_yw AND Estado = 1", new { doc_yw });
            }
        }
    }
}
