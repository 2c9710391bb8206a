/*
 * Noticia entity: a key, nullable Nome, Url and Data, plus nullable Habilitado and Excluido flags,
 * which the example reads back after deletion.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Noticia
    {
        [Key]
        public int Noticia_ID { get; set; }
        public string Nome { get; set; }
        public string Url { get; set; }
        public DateTime? Data { get; set; }
        public bool? Habilitado { get; set; }
        public bool? Excluido { get; set; }
    }
}
