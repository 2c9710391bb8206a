/*
 * Entity for BackendContext's Arquivo set: key Arquivo_ID plus two nullable flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Arquivo
    {
        [Key]
        public int Arquivo_ID { get; set; }
        public bool? Excluido { get; set; }
        public bool? Ativo { get; set; }
    }
}
