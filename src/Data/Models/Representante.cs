/*
 * Representante entity for BackendContext: key Representante_ID plus nullable Ativo and Excluido
 * flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Representante
    {
        [Key]
        public int Representante_ID { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
