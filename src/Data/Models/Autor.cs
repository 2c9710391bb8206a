/*
 * Entity for BackendContext's Autor set: key Autor_ID plus two nullable flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Autor
    {
        [Key]
        public int Autor_ID { get; set; }
        public bool? Habilitado { get; set; }
        public bool? Excluido { get; set; }
    }
}
