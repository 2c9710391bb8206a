/*
 * ContatoResposta entity for BackendContext: key ContatoResposta_ID plus nullable Ativo and
 * Excluido flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class ContatoResposta
    {
        [Key]
        public int ContatoResposta_ID { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
