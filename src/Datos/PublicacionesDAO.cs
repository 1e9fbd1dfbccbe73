/*
 * Stores, edits, lists and deletes Publicacion rows, opening a fresh Conexion connection for each
 * call and reporting a write as true when at least one row changed.
 */
using Dapper;
using Modelos;
using System.Collections.Generic;
using System.Linq;

namespace Datos
{
    public class PublicacionesDAO
    {
        private static PublicacionesDAO objPublicacion;
        private PublicacionesDAO() { }
        public static PublicacionesDAO getInstance()
        {
            if (objPublicacion == null)
            {
                objPublicacion = new PublicacionesDAO();
            }
            return objPublicacion;
        }

        public bool RegistroPublicaciones(Publicacion objPublicacion)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // IdPublicacion is not part of the insert, so any value the object carries there
                // is ignored and the row's id is left to the database.
                return con.Execute("INSERT INTO Publicacion (Titulo, Descripcion, Imagen) VALUES (@Titulo, @Descripcion, @Imagen)", objPublicacion) > 0;
            }
        }

        public bool ActualizarPublicacion(Publicacion objPublicacion)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // An IdPublicacion with no row leaves the table unchanged and returns false.
                return con.Execute("UPDATE Publicacion SET Titulo = @Titulo, Descripcion = @Descripcion, Imagen = @Imagen WHERE IdPublicacion = @IdPublicacion", objPublicacion) > 0;
            }
        }

        public List<Publicacion> ListaPublicacion()
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                return con.Query<Publicacion>("SELECT * FROM Publicacion").ToList();
            }
        }

        public bool EliminarPublicacion(string id)
        {
            using (var con = Conexion.getInstance().ConexionBD())
            {
                // The id arrives as a string and is bound that way against IdPublicacion, and no
                // matching row returns false.
                return con.Execute("DELETE FROM Publicacion WHERE IdPublicacion = @id", new { id }) > 0;
            }
        }
    }
}
