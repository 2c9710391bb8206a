/*
 * Album entity in BackendContext; its TipoAlbum navigation is how EF maps TipoAlbum, which has no
 * set of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Album
    {
        [Key]
        public int Album_ID { get; set; }
        public bool? Excluido { get; set; }
        public bool? Ativo { get; set; }
        public DateTime? DataCadastro { get; set; }
        public virtual TipoAlbum TipoAlbum { get; set; }
    }
}
