using Dapper;
using Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using static Modelos.Cliente;
using static Modelos.Cliente.CDR;

namespace Datos
{
    public class CdrDAO
    {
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

        public bool RegistroPorcentajeLineaCDR(CDR objCDR)
        {
            throw new NotImplementedException();
        }

        public List<CDR> ListaCDRPorcentaje()
        {
            throw new NotImplementedException();
        }

        public List<CDR> ListaPorcentajeLineaXCDR(string DNICDR)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarPorcentajeLineaCDR(CDR objCDR)
        {
            throw new NotImplementedException();
        }

        public List<PERIODOCDR> ListaPeriodoCDR()
        {
            throw new NotImplementedException();
        }

        public int RegistroPeriodoCDR(PERIODOCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarPeriodoCDR(PERIODOCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public bool RegistroInicial_CLC_CDR(int IDPC, string dniCDR)
        {
            throw new NotImplementedException();
        }

        public List<SerieCDR> ListaSerieCDR()
        {
            throw new NotImplementedException();
        }

        public bool RegistroSeriePuntoVenta(string dniCDR, string serie)
        {
            throw new NotImplementedException();
        }

        public bool RegistroLimiteSD(string dniCDR, double limite, bool estado)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarSeriePuntoVenta(int idSerie, string serie)
        {
            throw new NotImplementedException();
        }

        public string ObtenerSerieCDR(string PSCDR)
        {
            throw new NotImplementedException();
        }

        public bool RegistroInversionCDR(InversionCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarInversionInicialCDR(InversionCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public List<InversionCDR> ListaInversionInicialCDR()
        {
            throw new NotImplementedException();
        }

        public string ObtenerDniCDR_By_IDPSCDR(string IDPSCDR)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarComisionLineaCDR(ComisionLineaCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarComisionLineaCDRLista(List<ComisionLineaCDR> objCDR)
        {
            throw new NotImplementedException();
        }

        public List<DiasPedidosLineaCreditoCDR> ListaDiasPedidoLineaCreditoCDR()
        {
            throw new NotImplementedException();
        }

        public List<LimiteSD> ListaLimite_DNICDR(string dni)
        {
            throw new NotImplementedException();
        }

        public List<LimiteSD> ListaLimiteSD()
        {
            throw new NotImplementedException();
        }

        public List<Horas_Limite_YW> Lista_Horas_Limite_YW()
        {
            throw new NotImplementedException();
        }

        public Horas_Limite_YW GetHorasLimiteYW(string idps)
        {
            throw new NotImplementedException();
        }

        public string RegistrarLimiteHoras_YW(Horas_Limite_YW objCDR)
        {
            throw new NotImplementedException();
        }

        public void ActualizarLimiteHoras_YW(Horas_Limite_YW objCDR)
        {
            throw new NotImplementedException();
        }

        public void EliminarLimiteHoras_YW(int id)
        {
            throw new NotImplementedException();
        }

        public List<SustraccionInversion> ListaSustraccionInversion()
        {
            throw new NotImplementedException();
        }

        public void ActualizarLimiteSD(LimiteSD objCDR)
        {
            throw new NotImplementedException();
        }

        public void RegistroSustraccionInversion(SustraccionInversion objCDR)
        {
            throw new NotImplementedException();
        }

        public void ActualizarSustraccionInversion(SustraccionInversion objCDR)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarEstadoDiasPedidoLC(DiasPedidosLineaCreditoCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public List<ComboTipoCompraCDR> ListaTipoCompraCDR(string pais, string documento)
        {
            throw new NotImplementedException();
        }

        public List<DiasPedidosLineaCreditoCDR> ListaDiasActivosLineaCreditoCDR()
        {
            throw new NotImplementedException();
        }

        public List<DiasPedidosLineaCreditoCDR> ListaDiasActivosEmergencia()
        {
            throw new NotImplementedException();
        }

        public List<FechaPedidoComisionCDR> ListaFechasPedidoComisionCDR()
        {
            throw new NotImplementedException();
        }

        public bool ActualizarFechasPedidoComision(FechaPedidoComisionCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public List<ComisionLineaCDR> ListaComisionLineaByCDR(string dniCDR)
        {
            throw new NotImplementedException();
        }

        public List<SustraccionComisionesLC> ListaSustraccionComisionLineaByCDR(string dniCDR)
        {
            throw new NotImplementedException();
        }

        public bool RegistrarSustraccionComisionesLC(SustraccionComisionesLC objCDR)
        {
            throw new NotImplementedException();
        }

        public bool RegistrarDatosPersonalesCDR(DatosPersonalesCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public List<DatosPersonalesCDR> ListaDatosPersonalesCDR(string dniCDR)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarDatosPersonalesCDR(DatosPersonalesCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public void RegistroDatosPagoEfectivoCDR(DatosPagoEfectivoCDR objDatos)
        {
            throw new NotImplementedException();
        }

        public List<DatosPagoEfectivoCDR> ListaPedidosPE(string dniCDR)
        {
            throw new NotImplementedException();
        }

        public List<DatosTupayCDR> ListaPedidosTupay_YW(string dniCDR)
        {
            throw new NotImplementedException();
        }

        public bool ActualizarDatosCompraPE_CDR(int idDatos, string fechapago, string numoperacion)
        {
            throw new NotImplementedException();
        }

        public List<DatosProcesamientoComprasCDR> ListaDatosProcesamientoComprasCDR()
        {
            throw new NotImplementedException();
        }

        public List<DatosProcesamientoComprasCDR> ListaDatosProcesamientoComprasCDR_Tupay()
        {
            throw new NotImplementedException();
        }

        public List<DatosPagoEfectivoCDR> ListaComprasExpiradasCDR()
        {
            throw new NotImplementedException();
        }

        public List<DatosCompraPE_IDOP> ListaDatosCompra_YW(int IdPedido)
        {
            throw new NotImplementedException();
        }

        public void EliminarDatosComprasExpiradasCDR(int IdPedido)
        {
            throw new NotImplementedException();
        }

        public string DescontarStockCDR(List<StockProductosRegistro> listaStock, string dniCDR)
        {
            throw new NotImplementedException();
        }

        public bool CantidadPendientesCDR_TipoPago(string dniCDR, int TipoPago)
        {
            throw new NotImplementedException();
        }

        public List<DiasPedidosLineaCreditoCDR> ListaDiasCondicionEmergencia()
        {
            throw new NotImplementedException();
        }

        public bool ActualizarCondicionEmergencia(DiasPedidosLineaCreditoCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public string GetUltimaFechaCompraCDR(string documento)
        {
            throw new NotImplementedException();
        }

        public List<DatosPersonalesCDR> ListaDatosPersonalesCDR_Admin()
        {
            throw new NotImplementedException();
        }

        public void ActualizarDatosPersonalesCDR_ADMIN(DatosPersonalesCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public List<FechaPedidoComisionCDR> ListaFechasEvaluacionPedidoCDR()
        {
            throw new NotImplementedException();
        }

        public bool ActualizarFechasEvaluacionPedidoCDR(FechaPedidoComisionCDR objCDR)
        {
            throw new NotImplementedException();
        }

        public int CondicionPedidosCDR(string documento)
        {
            throw new NotImplementedException();
        }

        public int ValidacionMontoPedidoYW(string documento, double montoValidar)
        {
            throw new NotImplementedException();
        }

        public double CalculoInversionCDR(string documento)
        {
            throw new NotImplementedException();
        }

        public double CalculoAdicionalCDR_Fecha(string documento, string fecha_inicio, string fecha_fin)
        {
            throw new NotImplementedException();
        }

        public List<ProdMasVendidos_YW> ListaProdMasVendidos_YW(string dniCDR, int IDP)
        {
            throw new NotImplementedException();
        }

        public List<Top50Clientes> ListaTOP50_YW(string dniCDR, int IDP)
        {
            throw new NotImplementedException();
        }

        public List<MontosValidacion> ListaMontoValidacion_YW()
        {
            throw new NotImplementedException();
        }

        public void Registro_Monto_Validacion_YW(double monto, string descripcion)
        {
            throw new NotImplementedException();
        }

        public void Actualizar_Monto_Validacion_YW(int id, double monto, string descripcion)
        {
            throw new NotImplementedException();
        }

        public List<Cliente> ListaYW_by_Distrito(string distrito)
        {
            throw new NotImplementedException();
        }

        public List<Cliente> Lista_Datos_YW_by_id(string id)
        {
            throw new NotImplementedException();
        }

        public List<YW_Automatic_Download> ListExceptionYW_Automatic_Download()
        {
            throw new NotImplementedException();
        }

        public double Get_Monto_SD_YW(string doc_yw)
        {
            throw new NotImplementedException();
        }
    }
}
