using Dapper;
using Datos;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Negocios.Tests
{
    /// <summary>
    /// Points the library at a database file of this run, and writes the rows that the rest of the
    /// program would fill (orders, stock, customers).
    /// </summary>
    internal static class BaseDatos
    {
        [ModuleInitializer]
        internal static void Iniciar()
        {
            Environment.SetEnvironmentVariable("CONEXION_BD", "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
        }

        internal static T Ejecutar<T>(string sql)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.ExecuteScalar<T>(sql);
            }
        }
    }
}
