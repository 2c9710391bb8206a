/*
 * ProdutoImagem entity that holds only its key and a nullable Ativo flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class ProdutoImagem
    {
        [Key]
        public int ProdutoImagem_ID { get; set; }
        public bool? Ativo { get; set; }
    }
}
