/*
 * Idioma entity: key Idioma_ID, a nullable DataCadastro timestamp, and nullable Ativo and Excluido
 * flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Idioma
    {
        [Key]
        public int Idioma_ID { get; set; }
        public DateTime? DataCadastro { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
