/*
 * Servico entity with three Nome and three Url strings (the base pair plus _EN and _ES variants),
 * all nullable, plus nullable Habilitado and Excluido flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Servico
    {
        [Key]
        public int Servico_ID { get; set; }
        public string Nome { get; set; }
        public string Nome_EN { get; set; }
        public string Nome_ES { get; set; }
        public string Url { get; set; }
        public string Url_EN { get; set; }
        public string Url_ES { get; set; }
        public bool? Habilitado { get; set; }
        public bool? Excluido { get; set; }
    }
}
