/*
 * Page entity with nullable DataCadastro, Ativo and Excluido, and a TipoPage navigation that EF
 * maps as a foreign key to TipoPage.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Page
    {
        [Key]
        public int Page_ID { get; set; }
        public DateTime? DataCadastro { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
        public virtual TipoPage TipoPage { get; set; }
    }
}
