/*
 * Voucher entity with nullable Codigo, Quantidade, two dates and two flags; its Produto navigation
 * maps to a foreign key to Produto.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Voucher
    {
        [Key]
        public int Voucher_ID { get; set; }
        public string Codigo { get; set; }
        public int? Quantidade { get; set; }
        public DateTime? Data_Criado { get; set; }
        public DateTime? Data_Vencimento { get; set; }
        public bool? Habilitado { get; set; }
        public bool? Excluido { get; set; }
        public virtual Produto Produto { get; set; }
    }
}
