/*
 * Pedido entity keyed by Pedido_ID, with two nullable timestamps, Data_Cadastro and Data_Update.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Pedido
    {
        [Key]
        public int Pedido_ID { get; set; }
        public DateTime? Data_Cadastro { get; set; }
        public DateTime? Data_Update { get; set; }
    }
}
