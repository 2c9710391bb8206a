/*
 * Categoria entity with a key and a Url, mapped through Produto's Categoria navigation.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Categoria
    {
        [Key]
        public int Categoria_ID { get; set; }
        public string Url { get; set; }
    }
}
