/*
 * Runs ArchivosLN against the single database file that BaseDatos points to, so rows written by
 * one test stay visible to the others, and tests run one at a time. Each test keeps to its own
 * country codes, names or tables, which lets Single and Assert.Empty checks on whole lists hold in
 * any test order. It covers PDF promotions and prizes, banners, vouchers, information and
 * marketing documents, collection files, logistics reports and popups.
 */
using Microsoft.Data.Sqlite;
using Modelos;
using System.Linq;
using Xunit;

namespace Negocios.Tests
{
    public class ArchivosTests
    {
        private readonly ArchivosLN ln = ArchivosLN.getInstance();

        [Fact]
        public void PromocionesPDF_SeparadasDeLosPremiosYPorPais()
        {
            // A PE prize is added on purpose, to check that it never shows up among the PE
            // promotions.
            ln.RegistroPromocionPDF("Promo PE", "2026", "promo-pe.pdf", "PE");
            ln.RegistroPromocionPDF("Promo CO", "2026", "promo-co.pdf", "CO");
            ln.RegistroPremioPDF("Premio PE", "2026", "premio-pe.pdf", "PE");
            var pe = ln.ListarPromocionesPDF_Pais("PE").Single();

            // The arguments go name, validity, file, id and country, and the id comes from the
            // listed row.
            ln.ActualizarPromocionPDF("Promo PE 2", "2027", "promo-pe2.pdf", pe.IdDatos, "PE");
            Assert.Equal(("Promo PE 2", "2027"), ln.ListarPromocionesPDF_Pais("PE").Select(p => (p.Nombre, p.Vigencia)).Single());
            Assert.Contains(ln.ListarPromocionesPDF(), p => p.Pais == "CO");
            Assert.All(ln.ListarPromocionesPDF(), p => Assert.StartsWith("Promo", p.Nombre));
            Assert.Empty(ln.ListarPromocionesPDF_Pais("XX"));
            // A null file makes the database reject the insert, which surfaces as a
            // SqliteException rather than a false result.
            Assert.Throws<SqliteException>(() => ln.RegistroPromocionPDF("Sin archivo", "2026", null, "PE"));
        }

        [Fact]
        public void PremiosPDF_SeRegistranYActualizan()
        {
            ln.RegistroPremioPDF("Premio BO", "2026", "premio-bo.pdf", "BO");
            ln.RegistroPremioPDF("Premio BO 2", "2026", "premio-bo2.pdf", "BO");
            ln.RegistroPromocionPDF("Promo BO", "2026", "promo-bo.pdf", "BO");
            // First picks one of the two BO prizes, and once it moves to EC exactly one BO prize
            // is left.
            var premio = ln.ListarPremiosPDF_Pais("BO").First();

            // Changing the country on update moves the prize from one country list to another.
            ln.ActualizarPremioPDF("Premio EC", "2027", "premio-ec.pdf", premio.IdDatos, "EC");
            Assert.Equal("Premio EC", ln.ListarPremiosPDF_Pais("EC").Single().Nombre);
            Assert.Single(ln.ListarPremiosPDF_Pais("BO"));
            Assert.Contains(ln.ListarPremiosPDF(), p => p.Nombre == "Premio BO 2");
            Assert.All(ln.ListarPremiosPDF(), p => Assert.StartsWith("Premio", p.Nombre));
        }

        [Fact]
        public void Banners_SeRegistranActualizanYEliminan()
        {
            ln.RegistroImagenBanner(new ArchivosPDF.ImagenesBanners { Nombre = "Verano", Imagen = "verano.png", Pais = "PE" });
            ln.RegistroImagenBanner(new ArchivosPDF.ImagenesBanners { Nombre = "Invierno", Imagen = "invierno.png", Pais = "CL" });
            var verano = ln.ListarImagenesBannersPais("PE").Single();

            // The listed object is edited and passed back whole, so the update is keyed by its
            // IdDatos.
            verano.Imagen = "verano2.png";
            ln.ActualizarImagenBanner(verano);
            Assert.Equal("verano2.png", ln.ListarImagenesBannersPais("PE").Single().Imagen);
            ln.EliminarImagenBanner(verano.IdDatos);
            Assert.Empty(ln.ListarImagenesBannersPais("PE"));
            // Only Invierno remains, which holds because this is the only test in the class that
            // writes banners.
            Assert.Equal(new[] { "Invierno" }, ln.ListarImagenesBanners().Select(b => b.Nombre));
        }

        [Fact]
        public void Voucher_QuedaEnSuPedido()
        {
            // Orders are written directly with SQL, because the voucher call only attaches a file
            // to an order that already exists.
            BaseDatos.Ejecutar<int>("INSERT INTO Pedido (IdPedido, Documento, Fecha, Monto) VALUES (801, 'C1', '2026-03-01', 50), (802, 'C1', '2026-03-02', 60)");

            ln.RegistroVoucher(802, "voucher-802.jpg");
            Assert.Equal("voucher-802.jpg", BaseDatos.Ejecutar<string>("SELECT Voucher FROM Pedido WHERE IdPedido = 802"));
            // The neighbouring order keeps a NULL voucher, which shows the update touches only
            // IdPedido 802.
            Assert.Null(BaseDatos.Ejecutar<string>("SELECT Voucher FROM Pedido WHERE IdPedido = 801"));
        }

        [Fact]
        public void DocumentosInformacion_SeRegistranActualizanYEliminan()
        {
            ln.RegistroDocumentosInformacion("Catalogo", "catalogo.pdf", "PDF", "fa-book", "PE");
            ln.RegistroDocumentosInformacion("Guia", "guia.pdf", "PDF", "fa-map", "MX");
            var catalogo = ln.ListarDocumentosInformacionPais("PE").Single();

            ln.ActualizarDocumentosInformacion("Catalogo 2", "catalogo2.pdf", "PDF", "fa-book", catalogo.IdDatos, "PE");
            Assert.Equal("catalogo2.pdf", ln.ListarDocumentosInformacionPais("PE").Single().Archivo);
            ln.EliminarDocumentosInformacion(catalogo.IdDatos);
            Assert.Equal(new[] { "Guia" }, ln.ListarDocumentosInformacion().Select(d => d.Nombre));
        }

        [Fact]
        public void DocumentosMarketing_PorIdYPorPaquete()
        {
            ln.RegistroDocumentosMarketing(new ArchivosPDF.DocumentosMarketing { Nombre = "Folleto", Archivo = "folleto.pdf", Paquete = "ORO" });
            ln.RegistroDocumentosMarketing(new ArchivosPDF.DocumentosMarketing { Nombre = "Afiche", Archivo = "afiche.pdf", Paquete = "PLATA" });
            var folleto = ln.ListarDocumentosMarketingSocios("ORO").Single();

            folleto.Paquete = "PLATA";
            ln.ActualizarDocumentosMarketing(folleto);
            Assert.Equal("PLATA", ln.ListarDetallesDocumentosMarketing(folleto.IdDatos).Single().Paquete);
            // After Folleto moves to PLATA, both documents belong to that package, which gives the
            // count of 2.
            Assert.Equal(2, ln.ListarDocumentosMarketingSocios("PLATA").Count);
            ln.EliminarDocumentosMarketing(folleto.IdDatos);
            // Listing details by a deleted id gives an empty list, not null.
            Assert.Empty(ln.ListarDetallesDocumentosMarketing(folleto.IdDatos));
            Assert.Equal(new[] { "Afiche" }, ln.ListarDocumentosMarketing().Select(d => d.Nombre));
        }

        [Fact]
        public void ArchivosRecaudo_SeRegistranYEliminan()
        {
            ln.RegistroArchivosRecaudo(new ArchivosPDF.ArchivosRecaudo { Nombre = "Enero", Archivo = "enero.txt", Fecha = "2026-01-31" });
            ln.RegistroArchivosRecaudo(new ArchivosPDF.ArchivosRecaudo { Nombre = "Febrero", Archivo = "febrero.txt", Fecha = "2026-02-28" });

            // Deletes by the ID key of the Enero row, which leaves only Febrero.
            ln.EliminarArchivoRecaudo(ln.ListarArchivosRecaudo().Single(a => a.Nombre == "Enero").ID);
            Assert.Equal(new[] { "Febrero" }, ln.ListarArchivosRecaudo().Select(a => a.Nombre));
        }

        [Fact]
        public void ReportesLogisticos_SeListanPorTipo()
        {
            ln.RegistroReporteLogistico(new Model_ReporteLogistico.Estructura { Tipo = "RG", Nombre = "Guias", Archivo = "rg.xlsx", Fecha = "2026-04-01" });
            ln.RegistroReporteLogistico(new Model_ReporteLogistico.Estructura { Tipo = "PD", Nombre = "Pedidos", Archivo = "pd.xlsx", Fecha = "2026-04-01" });

            Assert.Equal(new[] { "Guias" }, ln.ListarReporteLogistico_RG().Select(r => r.Nombre));
            Assert.Equal(new[] { "Pedidos" }, ln.ListarReporteLogistico_PD().Select(r => r.Nombre));
        }

        [Fact]
        public void Popup_ActivoEsElUltimoEncendido()
        {
            // This holds because this is the only test in the class that writes popups; with none
            // stored, the active popup is null.
            Assert.Null(ln.GetPopupActivo());
            ln.RegistroPopup(new ArchivosPDF.ImagenesPopup { Imagen = "primero.png", Estado = true });
            ln.RegistroPopup(new ArchivosPDF.ImagenesPopup { Imagen = "segundo.png", Estado = true });
            ln.RegistroPopup(new ArchivosPDF.ImagenesPopup { Imagen = "apagado.png", Estado = false });
            // Of the two popups switched on, the later one wins, and the switched-off one is never
            // chosen.
            Assert.Equal("segundo.png", ln.GetPopupActivo());

            var segundo = ln.ListarPopup().Single(p => p.Imagen == "segundo.png");
            segundo.Estado = false;
            ln.ActualizarPopup(segundo);
            // Switching the second one off falls back to the earlier active popup, and all three
            // rows stay listed.
            Assert.Equal("primero.png", ln.GetPopupActivo());
            Assert.Equal(3, ln.ListarPopup().Count);
        }
    }
}
