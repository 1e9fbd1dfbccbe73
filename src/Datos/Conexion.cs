/*
 * Hands out open SQLite connections from one shared instance, using the CONEXION_BD environment
 * variable or else a local enterprise.db file. The first ConexionBD call also runs the embedded
 * Datos.Esquema.sql script, and each DAO opens and disposes its own connection per query.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using System;
using System.IO;

namespace Datos
{
    public class Conexion
    {
        private static Conexion objConexion;
        /// <summary>
        /// Read once, when the single instance is built, so CONEXION_BD must be set before the
        /// first getInstance call.
        /// </summary>
        private readonly string cadena = Environment.GetEnvironmentVariable("CONEXION_BD") ?? "Data Source=enterprise.db";
        private bool esquemaCreado;
        private Conexion() { }
        public static Conexion getInstance()
        {
            if (objConexion == null)
            {
                objConexion = new Conexion();
            }
            return objConexion;
        }

        /// <summary>
        /// Opens a new connection; the first one of the process creates the schema.
        /// </summary>
        public SqliteConnection ConexionBD()
        {
            var con = new SqliteConnection(cadena);
            con.Open();
            if (!esquemaCreado)
            {
                using (var esquema = new StreamReader(typeof(Conexion).Assembly.GetManifestResourceStream("Datos.Esquema.sql")))
                {
                    con.Execute(esquema.ReadToEnd());
                }
                // Set only after the script has run without error, so a script that throws is
                // tried again on the next call.
                esquemaCreado = true;
            }
            return con;
        }
    }
}
