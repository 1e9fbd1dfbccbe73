/*
 * Reads and writes promotion rows through Conexion, with one short-lived connection per call. The
 * PromocionUnica table holds every promotion, while the scalar getters and DatosPromoUnica read
 * from PromocionActiva. Dapper binds parameters by name from anonymous objects or
 * PromocionUnicaModel properties, and each write reports success as at least one affected row.
 */
using Dapper;
using Modelos;
using System.Collections.Generic;
using System.Linq;

namespace Datos
{
    public class PromocionUnicaDAO
    {
        private static PromocionUnicaDAO objPromo;
        private PromocionUnicaDAO() { }
        public static PromocionUnicaDAO getInstance()
        {
            if (objPromo == null)
            {
                objPromo = new PromocionUnicaDAO();
            }
            return objPromo;
        }

        public List<PromocionUnicaModel> ListarPromocion()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<PromocionUnicaModel>("SELECT * FROM PromocionUnica").ToList();
            }
        }

        public int ListaCantPromoUnica()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // ExecuteScalar takes the first column of the first row, so only one row of
                // PromocionActiva is ever read, and with no row the int comes back as 0.
                return con.ExecuteScalar<int>("SELECT Cantidad FROM PromocionActiva");
            }
        }

        public int ListaEvaluarCantProductosPromocionUnica(string idcliente)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Adds up this customer's order-line quantities for the active promotion's
                // product, counting only orders whose date() lies between FechaInicio and FechaFin
                // inclusive, compared as text. Example: lines of 2 and 3 units on orders of
                // 2026-03-05 inside a 2026-03-01 to 2026-03-31 window give 5, and no matching line
                // makes SUM NULL, returned as 0.
                return con.ExecuteScalar<int>("SELECT SUM(d.Cantidad) FROM Pedido p JOIN DetallePedido d ON d.IdPedido = p.IdPedido JOIN PromocionActiva a ON a.IdProducto = d.IdProducto WHERE p.Documento = @idcliente AND date(p.Fecha) BETWEEN a.FechaInicio AND a.FechaFin", new { idcliente });
            }
        }

        public string ListaCodigoPromoActiva()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.ExecuteScalar<string>("SELECT Codigo FROM PromocionActiva");
            }
        }

        public string ListaIdProductoPromoUnica()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.ExecuteScalar<string>("SELECT IdProducto FROM PromocionActiva");
            }
        }

        public bool RegistroPromoUnica(PromocionUnicaModel objPromo)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Execute("INSERT INTO PromocionUnica (Codigo, IdProducto, Cantidad, FechaInicio, FechaFin, Estado) VALUES (@Codigo, @IdProducto, @Cantidad, @FechaInicio, @FechaFin, @Estado)", objPromo) > 0;
            }
        }

        public bool ActualizarPromoUnica(PromocionUnicaModel objPromo)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Matches on IdPromo, so an id with no row updates nothing and returns false.
                return con.Execute("UPDATE PromocionUnica SET Codigo = @Codigo, IdProducto = @IdProducto, Cantidad = @Cantidad, FechaInicio = @FechaInicio, FechaFin = @FechaFin, Estado = @Estado WHERE IdPromo = @IdPromo", objPromo) > 0;
            }
        }

        public PromocionUnicaModel DatosPromoUnica()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Returns null when PromocionActiva has no row.
                return con.QueryFirstOrDefault<PromocionUnicaModel>("SELECT * FROM PromocionActiva");
            }
        }
    }
}
