/*
 * TipoPage entity referenced by Page, with its own BackendContext set, a key, and nullable Nome,
 * DataCadastro, Ativo and Excluido.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class TipoPage
    {
        [Key]
        public int TipoPage_ID { get; set; }
        public string Nome { get; set; }
        public DateTime? DataCadastro { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
