/*
 * Business-layer entry point for CDR data. It covers commission percentages and lines, periods,
 * sales-point series, initial investment and its subtractions, SD limits, YW hour limits and
 * validation amounts, order days and emergency conditions, personal data, pending payment records,
 * stock deduction and several calculations per document. Every method forwards its arguments to
 * the same-named method on Datos.CdrDAO and returns its result, and the class holds no state
 * beyond one lazily created shared instance. Error handling depends on the method: most bool
 * methods catch any exception and return false, while CantidadPendientesCDR_TipoPago and every
 * non-bool method rethrow.
 */
using System;
using System.Collections.Generic;
using Modelos;
using Modelos.PagoEfectivo;
using static Modelos.Cliente;
using static Modelos.Cliente.CDR;

namespace Negocios
{
    public class CdrLN
    {
        /// <summary>
        /// Shared instance, null until the first getInstance call. Many methods below have a
        /// parameter also named objCDR, which hides this field inside those methods.
        /// </summary>
        private static CdrLN objCDR = null;

        /// <summary>
        /// Private, so instances come only from getInstance.
        /// </summary>
        private CdrLN()
        {
        }
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static CdrLN getInstance()
        {
            if (objCDR == null)
            {
                objCDR = new CdrLN();
            }
            return objCDR;
        }

        /// <summary>
        /// Returns the data layer's bool on success. Any exception is swallowed and reported as
        /// false, so a caller cannot tell a failed save from one the data layer refused.
        /// </summary>
        public bool RegistroPorcentajeLineaCDR(CDR objCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().RegistroPorcentajeLineaCDR(objCDR);
            }
            catch (Exception ex)
            {
                // The caught exception is dropped here: it is neither logged nor rethrown.
                return false;
            }
        }

        /// <summary>
        /// Lists the percentage rows for all CDRs. Unlike the bool write methods, a failure here is
        /// rethrown rather than turned into an empty list or null.
        /// </summary>
        public List<CDR> ListaCDRPorcentaje()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaCDRPorcentaje();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Narrows the percentage rows to one CDR by its DNI string, which is passed on without any
        /// check.
        /// </summary>
        public List<CDR> ListaPorcentajeLineaXCDR(string DNICDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaPorcentajeLineaXCDR(DNICDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool ActualizarPorcentajeLineaCDR(CDR objCDR)
        {
            try
            {
                // Same contract as registration: true only when the data layer returns true, and
                // false for both a refusal and any exception.
                return Datos.CdrDAO.getInstance().ActualizarPorcentajeLineaCDR(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // PERIODOS CDR

        public List<PERIODOCDR> ListaPeriodoCDR()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaPeriodoCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike ActualizarPeriodoCDR, which returns false on any error, this registration
        /// rethrows. The two period writes therefore need different error handling at the call
        /// site, and the int result is passed on without interpretation.
        /// </summary>
        public int RegistroPeriodoCDR(PERIODOCDR objCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().RegistroPeriodoCDR(objCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool ActualizarPeriodoCDR(PERIODOCDR objCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ActualizarPeriodoCDR(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes IDPC together with a CDR DNI. A false result covers both a data-layer refusal and
        /// any exception.
        /// </summary>
        public bool RegistroInicial_CLC_CDR(int IDPC, string dniCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().RegistroInicial_CLC_CDR(IDPC, dniCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // SERIE CDR

        public List<SerieCDR> ListaSerieCDR()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaSerieCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool RegistroSeriePuntoVenta(string dniCDR, string serie)
        {
            try
            {
                // Registers a series keyed by the CDR's DNI. ActualizarSeriePuntoVenta below
                // identifies the series by a numeric id instead, which callers can get from
                // ListaSerieCDR.
                return Datos.CdrDAO.getInstance().RegistroSeriePuntoVenta(dniCDR, serie);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Registers an SD limit and its estado flag for one CDR and returns false on any error.
        /// ActualizarLimiteSD further down takes a whole LimiteSD object, returns nothing and
        /// rethrows instead.
        /// </summary>
        public bool RegistroLimiteSD(string dniCDR, double limite, bool estado)
        {
            try
            {
                return Datos.CdrDAO.getInstance().RegistroLimiteSD(dniCDR, limite,estado);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool ActualizarSeriePuntoVenta(int idSerie, string serie)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ActualizarSeriePuntoVenta(idSerie, serie);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up a series string from the PSCDR value. Failures reach the caller as exceptions,
        /// not as null.
        /// </summary>
        public string ObtenerSerieCDR(string PSCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ObtenerSerieCDR(PSCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // INVERSION CDR

        public bool RegistroInversionCDR(InversionCDR objCDR)
        {
            try
            {
                // Both investment writes return false on any error, while ListaInversionInicialCDR
                // rethrows, so a read failure and a write failure surface differently.
                return Datos.CdrDAO.getInstance().RegistroInversionCDR(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool ActualizarInversionInicialCDR(InversionCDR objCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ActualizarInversionInicialCDR(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public List<InversionCDR> ListaInversionInicialCDR()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaInversionInicialCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps an IDPSCDR string to the CDR's DNI. The id is a string here, not an int.
        /// </summary>
        public string ObtenerDniCDR_By_IDPSCDR(string IDPSCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ObtenerDniCDR_By_IDPSCDR(IDPSCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Actualizar Comision Linea CDR

        public bool ActualizarComisionLineaCDR(ComisionLineaCDR objCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ActualizarComisionLineaCDR(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// The whole list goes to the data layer in one call and yields a single bool. A false
        /// result therefore gives no hint of which item failed, or whether any were saved.
        /// </summary>
        public bool ActualizarComisionLineaCDRLista(List<ComisionLineaCDR> objCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ActualizarComisionLineaCDRLista(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // LISTA DIAS PEDIDO LINEA CREDITO CDR

        public List<DiasPedidosLineaCreditoCDR> ListaDiasPedidoLineaCreditoCDR()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaDiasPedidoLineaCreditoCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // LISTA LIMITE SD CDR

        public List<LimiteSD> ListaLimite_DNICDR(string dni)
        {
            try
            {
                // Returns the SD limits for one DNI, while ListaLimiteSD returns them all. Both
                // return lists of the same element type.
                return Datos.CdrDAO.getInstance().ListaLimite_DNICDR(dni);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<LimiteSD> ListaLimiteSD()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaLimiteSD();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<Horas_Limite_YW> Lista_Horas_Limite_YW()
        {
            try
            {
                return Datos.CdrDAO.getInstance().Lista_Horas_Limite_YW();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a single Horas_Limite_YW object for one idps value, while Lista_Horas_Limite_YW
        /// returns the full list.
        /// </summary>
        public Horas_Limite_YW GetHorasLimiteYW(string idps)
        {
            try
            {
                return Datos.CdrDAO.getInstance().GetHorasLimiteYW(idps);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Registration returns a string from the data layer, while the update and delete below
        /// return nothing. All three rethrow on error.
        /// </summary>
        public string RegistrarLimiteHoras_YW(Horas_Limite_YW objCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().RegistrarLimiteHoras_YW(objCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void ActualizarLimiteHoras_YW(Horas_Limite_YW objCDR)
        {
            try
            {
                Datos.CdrDAO.getInstance().ActualizarLimiteHoras_YW(objCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void EliminarLimiteHoras_YW(int id)
        {
            try
            {
                // Deletes by an int id alone. Its absence or presence is checked only by the data
                // layer.
                Datos.CdrDAO.getInstance().EliminarLimiteHoras_YW(id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<SustraccionInversion> ListaSustraccionInversion()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaSustraccionInversion();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns nothing and rethrows, unlike the bool-returning RegistroLimiteSD, so a caller
        /// must catch exceptions here.
        /// </summary>
        public void ActualizarLimiteSD(LimiteSD objCDR)
        {
            try
            {
                Datos.CdrDAO.getInstance().ActualizarLimiteSD(objCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void RegistroSustraccionInversion(SustraccionInversion objCDR)
        {
            try
            {
                // Registration and update of investment subtractions both return nothing, so
                // success is known only because no exception was thrown.
                Datos.CdrDAO.getInstance().RegistroSustraccionInversion(objCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ActualizarSustraccionInversion(SustraccionInversion objCDR)
        {
            try
            {
                Datos.CdrDAO.getInstance().ActualizarSustraccionInversion(objCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // EDIT DIAS PEDIDO LINEA CREDITO
        public bool ActualizarEstadoDiasPedidoLC(DiasPedidosLineaCreditoCDR objCDR)
        {
            try
            {
                // Updates the estado of an order day. Like the other bool writes, any exception
                // becomes false.
                return Datos.CdrDAO.getInstance().ActualizarEstadoDiasPedidoLC(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        // VALIDAR COMBO TIPO COMPRA
        public List<ComboTipoCompraCDR> ListaTipoCompraCDR(string pais, string documento)
        {
            try
            {
                // Filters purchase types by both country and document. Both strings are passed on
                // unchecked and in that order.
                return Datos.CdrDAO.getInstance().ListaTipoCompraCDR(pais, documento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        // LISTA DIAS PEDIDO ACTIVOS PARA LINEA CREDITO
        public List<DiasPedidosLineaCreditoCDR> ListaDiasActivosLineaCreditoCDR()
        {
            try
            {
                // Two listings of active days follow: one for credit-line orders and one for
                // emergency. They are separate data-layer calls that return the same element type.
                return Datos.CdrDAO.getInstance().ListaDiasActivosLineaCreditoCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<DiasPedidosLineaCreditoCDR> ListaDiasActivosEmergencia()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaDiasActivosEmergencia();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // LISTA FECHAS PEDIDO COMISION

        public List<FechaPedidoComisionCDR> ListaFechasPedidoComisionCDR()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaFechasPedidoComisionCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // EDIT FECHAS PEDIDO COMISION

        public bool ActualizarFechasPedidoComision(FechaPedidoComisionCDR objCDR)
        {
            try
            {
                // Any exception becomes false, whereas ListaFechasPedidoComisionCDR just above
                // rethrows.
                return Datos.CdrDAO.getInstance().ActualizarFechasPedidoComision(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        // COMISION LINEA CDR BY DNI

        public List<ComisionLineaCDR> ListaComisionLineaByCDR(string dniCDR)
        {
            try
            {
                // Commission lines for one CDR. The next method returns the subtractions from
                // those commissions for the same DNI.
                return Datos.CdrDAO.getInstance().ListaComisionLineaByCDR(dniCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public List<SustraccionComisionesLC> ListaSustraccionComisionLineaByCDR(string dniCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaSustraccionComisionLineaByCDR(dniCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool RegistrarSustraccionComisionesLC(SustraccionComisionesLC objCDR)
        {
            try
            {
                // Registers one commission subtraction. A false result covers both a refusal and
                // any exception.
                return Datos.CdrDAO.getInstance().RegistrarSustraccionComisionesLC(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // DATOS PERSONALES PARA EL CDR
        public bool RegistrarDatosPersonalesCDR(DatosPersonalesCDR objCDR)
        {
            try
            {
                // Personal data uses one object type for registration, listing and update.
                // Registration and update return false on any error.
                return Datos.CdrDAO.getInstance().RegistrarDatosPersonalesCDR(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public List<DatosPersonalesCDR> ListaDatosPersonalesCDR(string dniCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaDatosPersonalesCDR(dniCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        public bool ActualizarDatosPersonalesCDR(DatosPersonalesCDR objCDR)
        {
            try
            {

                // ActualizarDatosPersonalesCDR_ADMIN, further down, updates the same type but
                // rethrows instead of returning false.
                return Datos.CdrDAO.getInstance().ActualizarDatosPersonalesCDR(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // REGISTRO DE DATOS PARA PAGO EFECTIVO

        public void RegistroDatosPagoEfectivoCDR(Modelos.Cliente.CDR.DatosPagoEfectivoCDR objDatos)
        {
            try
            {
                // Returns nothing, so success is known only because no exception was thrown.
                Datos.CdrDAO.getInstance().RegistroDatosPagoEfectivoCDR(objDatos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // LISTA PEDIDOS PENDIENTES DE PAGO EFECTIVO

        public List<Modelos.Cliente.CDR.DatosPagoEfectivoCDR> ListaPedidosPE(string dniCDR)
        {
            try
            {
                // Pending payment records for one DNI are returned as DatosPagoEfectivoCDR items.
                return Datos.CdrDAO.getInstance().ListaPedidosPE(dniCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // LISTA PEDIDOS PENDIENTES DE TUPAY

        public List<Modelos.Cliente.CDR.DatosTupayCDR> ListaPedidosTupay_YW(string dniCDR)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaPedidosTupay_YW(dniCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // ACTUALIZAR DATOS PARA PAGO EFECTIVO

        public bool ActualizarDatosCompraPE_CDR(int idDatos, string fechapago, string numoperacion)
        {
            try
            {
                // Records the payment date and operation number as plain strings against idDatos.
                // No date parsing or format check happens here.
                return Datos.CdrDAO.getInstance().ActualizarDatosCompraPE_CDR(idDatos, fechapago, numoperacion);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public List<Modelos.Cliente.CDR.DatosProcesamientoComprasCDR> ListaDatosProcesamientoComprasCDR()
        {
            try
            {
                // Takes no filter. Which purchases are selected for processing is decided entirely
                // by the data layer, and the same holds for the next two listings.
                return Datos.CdrDAO.getInstance().ListaDatosProcesamientoComprasCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Modelos.Cliente.CDR.DatosProcesamientoComprasCDR> ListaDatosProcesamientoComprasCDR_Tupay()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaDatosProcesamientoComprasCDR_Tupay();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Modelos.Cliente.CDR.DatosPagoEfectivoCDR> ListaComprasExpiradasCDR()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaComprasExpiradasCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // LISTA DE CODIGOS DE OPERACION DE LOS PEDIDOS PENDIENTES DE PE
        public List<Modelos.Cliente.CDR.DatosCompraPE_IDOP> ListaDatosCompra_YW(int IdPedido)
        {
            try
            {
                // Keyed by an int order id, unlike most lookups in this class, which take a DNI
                // string.
                return Datos.CdrDAO.getInstance().ListaDatosCompra_YW(IdPedido);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void EliminarDatosComprasExpiradasCDR(int IdPedido)
        {
            try
            {
                // Removes data by order id and rethrows on failure, so a caller knows whether the
                // removal went through.
                Datos.CdrDAO.getInstance().EliminarDatosComprasExpiradasCDR(IdPedido);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // DESCONTAR STOCK CDR

        public string DescontarStockCDR(List<Modelos.StockProductosRegistro> listaStock, string dniCDR)
        {
            try
            {
                // Sends the whole stock list and the DNI to the data layer in one call and returns
                // its string result unexamined. Nothing in this method checks or changes the list.
                return Datos.CdrDAO.getInstance().DescontarStockCDR(listaStock,dniCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // OBTENER SI TIENE UN PEDIDO PENDIENTE POR TIPO DE PAGO 

        public bool CantidadPendientesCDR_TipoPago(string dniCDR, int TipoPago)
        {
            try
            {
                // Although it returns bool, this query rethrows on error instead of returning
                // false. A false result here therefore always comes from the data layer.
                return Datos.CdrDAO.getInstance().CantidadPendientesCDR_TipoPago(dniCDR,TipoPago);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




        // CONDICION EMERGENCIA

        public List<DiasPedidosLineaCreditoCDR> ListaDiasCondicionEmergencia()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaDiasCondicionEmergencia();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool ActualizarCondicionEmergencia(DiasPedidosLineaCreditoCDR objCDR)
        {
            try
            {
                // Any exception becomes false, while ListaDiasCondicionEmergencia just above
                // rethrows.
                return Datos.CdrDAO.getInstance().ActualizarCondicionEmergencia(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public string GetUltimaFechaCompraCDR(string documento)
        {
            try
            {
                // Returns the last purchase date as a string, unparsed, for the given document.
                return Datos.CdrDAO.getInstance().GetUltimaFechaCompraCDR(documento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // LISTA DE DATOS PERSONALES PARA EL ADMIN
        public List<DatosPersonalesCDR> ListaDatosPersonalesCDR_Admin()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaDatosPersonalesCDR_Admin();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        public void ActualizarDatosPersonalesCDR_ADMIN(DatosPersonalesCDR objCDR)
        {
            try
            {
               // Admin update of the same personal-data type as ActualizarDatosPersonalesCDR. This
               // one returns nothing and rethrows, so errors surface to the caller.
               Datos.CdrDAO.getInstance().ActualizarDatosPersonalesCDR_ADMIN(objCDR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<FechaPedidoComisionCDR> ListaFechasEvaluacionPedidoCDR()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaFechasEvaluacionPedidoCDR();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool ActualizarFechasEvaluacionPedidoCDR(FechaPedidoComisionCDR objCDR)
        {
            try
            {
                // Evaluation dates reuse the FechaPedidoComisionCDR type from the commission dates
                // but have their own listing and update. The update returns false on any error.
                return Datos.CdrDAO.getInstance().ActualizarFechasEvaluacionPedidoCDR(objCDR);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public int CondicionPedidosCDR(string documento)
        {
            try
            {
                // Returns an int for the document. Its meaning is set by the data layer and passed
                // on unchanged.
                return Datos.CdrDAO.getInstance().CondicionPedidosCDR(documento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int ValidacionMontoPedidoYW(string documento,double montoValidar)
        {
            try
            {
                // Passes the document and the amount to validate. The returned int is forwarded
                // without interpretation, and failures rethrow rather than giving a default code.
                return Datos.CdrDAO.getInstance().ValidacionMontoPedidoYW(documento,montoValidar);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public double CalculoInversionCDR(string documento)
        {
            try
            {
                // The double is returned as computed by the data layer. A failure rethrows, so no
                // default such as zero is substituted here.
                return Datos.CdrDAO.getInstance().CalculoInversionCDR(documento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public double CalculoAdicionalCDR_Fecha(string documento,string fecha_inicio,string fecha_fin)
        {
            try
            {
                // The dates travel as strings. Any parsing, or any check that fecha_inicio
                // precedes fecha_fin, happens in the data layer.
                return Datos.CdrDAO.getInstance().CalculoAdicionalCDR_Fecha(documento,fecha_inicio,fecha_fin);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<ProdMasVendidos_YW> ListaProdMasVendidos_YW(string dniCDR,int IDP)
        {
            try
            {
                // IDP is an int filter passed along with the DNI. The top-50 listing below takes
                // the same pair in the same order.
                return Datos.CdrDAO.getInstance().ListaProdMasVendidos_YW(dniCDR,IDP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Top50Clientes> ListaTOP50_YW(string dniCDR, int IDP)
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaTOP50_YW(dniCDR,IDP);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<MontosValidacion> ListaMontoValidacion_YW()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListaMontoValidacion_YW();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Registro_Monto_Validacion_YW(double monto, string descripcion)
        {
            try
            {
                 // Registration takes only the amount and description. The update below adds the
                 // int id in first place.
                 Datos.CdrDAO.getInstance().Registro_Monto_Validacion_YW(monto, descripcion);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Actualizar_Monto_Validacion_YW(int id,double monto, string descripcion)
        {
            try
            {
                Datos.CdrDAO.getInstance().Actualizar_Monto_Validacion_YW(id,monto, descripcion);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Modelos.Cliente> ListaYW_by_Distrito(string distrito)
        {
            try
            {
                // Returns general Modelos.Cliente items filtered by a distrito string, which is
                // passed on unchecked.
                return Datos.CdrDAO.getInstance().ListaYW_by_Distrito(distrito);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Modelos.Cliente> Lista_Datos_YW_by_id(string id)
        {
            try
            {
                // Takes the id as a string and still returns a list, so callers must handle zero
                // or several entries.
                return Datos.CdrDAO.getInstance().Lista_Datos_YW_by_id(id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<YW_Automatic_Download> ListExceptionYW_Automatic_Download()
        {
            try
            {
                return Datos.CdrDAO.getInstance().ListExceptionYW_Automatic_Download();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public double Get_Monto_SD_YW(string doc_yw)
        {
            try
            {
                // Returns a double for the given document. A failure rethrows rather than yielding
                // zero, so a zero result always comes from the data layer.
                return Datos.CdrDAO.getInstance().Get_Monto_SD_YW(doc_yw);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
