/*
 * FAQ entity that holds just its key and a nullable Ativo flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class FAQ
    {
        [Key]
        public int FAQ_ID { get; set; }
        public bool? Ativo { get; set; }
    }
}
