/*
 * Banner entity with three nullable dates, DataInicio, DataFim and DataCadastro, and two nullable
 * flags, Ativo and Habilitado.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Banner
    {
        [Key]
        public int Banner_ID { get; set; }
        public DateTime? DataInicio { get; set; }
        public DateTime? DataFim { get; set; }
        public DateTime? DataCadastro { get; set; }
        public bool? Ativo { get; set; }
        public bool? Habilitado { get; set; }
    }
}
