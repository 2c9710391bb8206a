/*
 * Depoimento entity for BackendContext: key Depoimento_ID plus nullable Ativo and Excluido flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Depoimento
    {
        [Key]
        public int Depoimento_ID { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
