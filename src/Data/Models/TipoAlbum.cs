/*
 * TipoAlbum entity with a key and a Nome, reached through Album's TipoAlbum navigation.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class TipoAlbum
    {
        [Key]
        public int TipoAlbum_ID { get; set; }
        public string Nome { get; set; }
    }
}
