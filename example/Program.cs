/*
 * Registers two publications and one single-use promotion through the business-layer singletons.
 * It then prints every publication that ListaPublicacion returns, followed by the promotion's code
 * and data.
 */
using Modelos;
using Negocios;
using System;

var publicaciones = PublicacionesLN.getInstance();
publicaciones.RegistroPublicacion(new Publicacion { Titulo = "Nuevo catalogo", Descripcion = "Campana de verano", Imagen = "catalogo.png" });
publicaciones.RegistroPublicacion(new Publicacion { Titulo = "Horario de atencion", Descripcion = "Lunes a sabado", Imagen = "horario.png" });

var promociones = PromocionUnicaLN.getInstance();
promociones.RegistroPromoUnica(new PromocionUnicaModel { Codigo = "VERANO26", IdProducto = "P100", Cantidad = 2, FechaInicio = "2026-12-01", FechaFin = "2026-12-31", Estado = true });

foreach (var publicacion in publicaciones.ListaPublicacion())
{
    // IdPublicacion is not set on the objects built above, so the printed value is whatever
    // ListaPublicacion returns.
    Console.WriteLine($"Publicacion {publicacion.IdPublicacion}: {publicacion.Titulo} - {publicacion.Descripcion}");
}
var promo = promociones.DatosPromoUnica();
Console.WriteLine($"Promocion activa: {promociones.ListarCodigoPromoActiva()}");
Console.WriteLine($"Producto {promo.IdProducto}, hasta {promo.Cantidad} unidades por cliente, del {promo.FechaInicio} al {promo.FechaFin}");
