/*
 * Pairs a client ID with an event ID; either may be null.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class ClienteEvento
    {
        [Key]
        public int ClienteEventoID { get; set; }
        public int? ClienteID { get; set; }
        public int? EventoID { get; set; }
    }
}
