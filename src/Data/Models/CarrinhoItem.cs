/*
 * CarrinhoItem entity that holds only its key and a nullable Data_Insercao timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class CarrinhoItem
    {
        [Key]
        public int CarrinhoItem_ID { get; set; }
        public DateTime? Data_Insercao { get; set; }
    }
}
