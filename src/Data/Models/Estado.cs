/*
 * Estado entity keyed by Estado_ID, with nullable Nome and Url strings and nullable Ativo and
 * Excluido flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Estado
    {
        [Key]
        public int Estado_ID { get; set; }
        public string Nome { get; set; }
        public string Url { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
