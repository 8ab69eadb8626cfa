/*
 * Holds a WhatsApp template's identifier, name and description, with annotations marking the
 * identifier as key and limiting each text's length.
 */
using System.ComponentModel.DataAnnotations;
namespace Valvidor.Notificaciones.Domain
{
    public sealed record WhatsappTemplate
    {
        [Key]
        [MaxLength(10)]
        public string TemplateId { get; private set; }
        [MaxLength(255)]
        public string Nombre { get; private set; }
        [MaxLength(255)]
        public string Descripcion { get; private set; }

        /// <summary>
        /// Stores the three arguments exactly as given, without length or null checks.
        /// </summary>
        public WhatsappTemplate(string id, string nombre, string descripcion) {
            TemplateId = id;
            Nombre = nombre;
            Descripcion = descripcion;
        }
    }
}
