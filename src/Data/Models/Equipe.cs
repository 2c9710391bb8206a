/*
 * Equipe entity for BackendContext: key Equipe_ID plus nullable Ativo and Excluido.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Equipe
    {
        [Key]
        public int Equipe_ID { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
