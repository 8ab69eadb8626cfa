/*
 * Holds cache settings, a key string and an expiry in minutes, each marked required for
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Valvidor.Notificaciones.Domain.Configuracion
{
    public class CacheConfiguracion
    {
        [Required]
        public required string KeyParametrosAplicacion { get; set; }

        [Required]
        public required int MinutosExpiracionCache { get; set; }
    }
}
