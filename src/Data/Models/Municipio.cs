/*
 * Municipio entity keyed by Municipio_ID, with nullable Nome, Url and Excluido columns.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Municipio
    {
        [Key]
        public int Municipio_ID { get; set; }
        public string Nome { get; set; }
        public string Url { get; set; }
        public bool? Excluido { get; set; }
    }
}
