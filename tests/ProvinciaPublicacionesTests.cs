/*
 * Tests ProvinciaLN and PublicacionesLN against the SQLite database. Provinces are listed in full
 * or filtered by department. Publications are registered, updated, listed and deleted, and the
 * tests check how each method reports failure.
 */
using Microsoft.Data.Sqlite;
using Modelos;
using System.Linq;
using Xunit;

namespace Negocios.Tests
{
    public class ProvinciaPublicacionesTests
    {
        [Fact]
        public void Provincias_TodasYLasDeUnDepartamento()
        {
            BaseDatos.Ejecutar<int>("INSERT INTO Provincia (Nombre, Departamento) VALUES ('Pisco', 'ICA'), ('Chincha', 'ICA'), ('Lima', 'LIMA')");

            // Results come sorted by name, Chincha before Pisco, and an unknown department gives
            // an empty list.
            Assert.Equal(new[] { "Chincha", "Pisco" }, ProvinciaLN.getInstance().ListarProvincia("ICA").Select(p => p.Nombre));
            Assert.Empty(ProvinciaLN.getInstance().ListarProvincia("CUSCO"));
            // Exactly the three seeded rows are returned, so the table holds no other provinces
            // here.
            Assert.Equal(3, ProvinciaLN.getInstance().GetProvincia().Count);
        }

        [Fact]
        public void Publicaciones_SeRegistranActualizanListanYEliminan()
        {
            var ln = PublicacionesLN.getInstance();
            Assert.True(ln.RegistroPublicacion(new Publicacion { Titulo = "Uno", Descripcion = "Primera", Imagen = "uno.png" }));
            // Registration succeeds with only Titulo set.
            Assert.True(ln.RegistroPublicacion(new Publicacion { Titulo = "Dos" }));
            var uno = ln.ListaPublicacion().Single(p => p.Titulo == "Uno");

            uno.Descripcion = "Cambiada";
            Assert.True(ln.ActualizarPublicacion(uno));
            Assert.Equal("Cambiada", ln.ListaPublicacion().Single(p => p.IdPublicacion == uno.IdPublicacion).Descripcion);
            // Deletion takes the id as a string. A second delete of the same id returns false
            // because no row is left.
            Assert.True(ln.EliminarPublicacion(uno.IdPublicacion.ToString()));
            Assert.False(ln.EliminarPublicacion(uno.IdPublicacion.ToString()));
            Assert.DoesNotContain(ln.ListaPublicacion(), p => p.Titulo == "Uno");
        }

        [Fact]
        public void Publicaciones_ActualizarFallidaDaFalseYRegistroFallidoLanza()
        {
            var ln = PublicacionesLN.getInstance();
            // Updating an id that does not exist returns false.
            Assert.False(ln.ActualizarPublicacion(new Publicacion { IdPublicacion = 9999, Titulo = "Nadie" }));
            ln.RegistroPublicacion(new Publicacion { Titulo = "Tres" });
            var tres = ln.ListaPublicacion().Single(p => p.Titulo == "Tres");

            tres.Titulo = null;
            // A null Titulo makes an update return false, while a registration with every field
            // unset throws SqliteException, so the two methods report failure differently.
            Assert.False(ln.ActualizarPublicacion(tres));
            Assert.Throws<SqliteException>(() => ln.RegistroPublicacion(new Publicacion()));
        }
    }
}
