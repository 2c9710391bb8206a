/*
 * Video entity for BackendContext: key Video_ID plus nullable Ativo and Excluido.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Video
    {
        [Key]
        public int Video_ID { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
