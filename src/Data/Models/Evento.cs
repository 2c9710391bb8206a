/*
 * Evento entity: a key, nullable Nome, Url and Data, and nullable Restrito and Excluido flags,
 * mapped through BackendContext's Evento set.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Evento
    {
        [Key]
        public int Evento_ID { get; set; }
        public string Nome { get; set; }
        public string Url { get; set; }
        public DateTime? Data { get; set; }
        public bool? Restrito { get; set; }
        public bool? Excluido { get; set; }
    }
}
