/*
 * Especialidade entity for BackendContext: key Especialidade_ID plus nullable Habilitado and
 * Excluido flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Especialidade
    {
        [Key]
        public int Especialidade_ID { get; set; }
        public bool? Habilitado { get; set; }
        public bool? Excluido { get; set; }
    }
}
