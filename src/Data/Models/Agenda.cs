/*
 * Entity for BackendContext's Agenda set: key Agenda_ID plus two nullable flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Agenda
    {
        [Key]
        public int Agenda_ID { get; set; }
        public bool? Excluido { get; set; }
        public bool? Ativo { get; set; }
    }
}
