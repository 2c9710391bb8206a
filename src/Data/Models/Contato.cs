/*
 * Contato entity for BackendContext: key Contato_ID plus nullable Ativo and Excluido.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Contato
    {
        [Key]
        public int Contato_ID { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
