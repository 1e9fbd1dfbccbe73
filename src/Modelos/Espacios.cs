/*
 * Declares empty namespaces and an empty Registro class so those names resolve.
 */
namespace Modelos.Estadistica { }
namespace Modelos.Resultados { }
namespace Modelos.Session { }
namespace Modelos.Usuario { }
namespace Modelos.PagoEfectivo { }
namespace Modelos.Registro
{
    public class Registro { }
}
