/*
 * Lists provinces through Conexion, always sorted by Nombre, either all of them or only those of
 * one department.
 */
using Dapper;
using Modelos;
using System.Collections.Generic;
using System.Linq;

namespace Datos
{
    public class ProvinciaDAO
    {
        private static ProvinciaDAO objProvincia;
        private ProvinciaDAO() { }
        public static ProvinciaDAO getInstance()
        {
            if (objProvincia == null)
            {
                objProvincia = new ProvinciaDAO();
            }
            return objProvincia;
        }

        public List<Provincia> ListarProvincia(string departamento)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // Departamento must match exactly, and an unknown department yields an empty list
                // rather than null.
                return con.Query<Provincia>("SELECT * FROM Provincia WHERE Departamento = @departamento ORDER BY Nombre", new { departamento }).ToList();
            }
        }

        public List<Provincia> GetProvincia()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<Provincia>("SELECT * FROM Provincia ORDER BY Nombre").ToList();
            }
        }
    }
}
