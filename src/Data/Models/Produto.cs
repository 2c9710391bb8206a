/*
 * Produto entity whose Categoria navigation maps to a foreign key; when the product is added, an
 * unsaved Categoria attached to it is inserted along with it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Produto
    {
        [Key]
        public int Produto_ID { get; set; }
        public string Nome { get; set; }
        public string Url { get; set; }
        public DateTime? DataCadastro { get; set; }
        public DateTime? DataEdicao { get; set; }
        public bool? Habilitado { get; set; }
        public bool? Excluido { get; set; }
        public virtual Categoria Categoria { get; set; }
    }
}
