/*
 * EventoCliente entity that holds only its key and a nullable Excluido flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class EventoCliente
    {
        [Key]
        public int EventoCliente_ID { get; set; }
        public bool? Excluido { get; set; }
    }
}
