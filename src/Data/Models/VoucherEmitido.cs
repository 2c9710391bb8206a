/*
 * VoucherEmitido entity; Voucher_ID and ClienteUsuario_ID are plain nullable int columns, with no
 * navigation to other entities.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class VoucherEmitido
    {
        [Key]
        public int VoucherEmitido_ID { get; set; }
        public int? Voucher_ID { get; set; }
        public int? ClienteUsuario_ID { get; set; }
        public string Codigo { get; set; }
        public bool? Ativo { get; set; }
    }
}
