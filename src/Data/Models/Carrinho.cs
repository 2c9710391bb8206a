/*
 * Carrinho entity: key Carrinho_ID, a nullable Data_Inicial timestamp and a nullable Ativo flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Carrinho
    {
        [Key]
        public int Carrinho_ID { get; set; }
        public DateTime? Data_Inicial { get; set; }
        public bool? Ativo { get; set; }
    }
}
