/*
 * Blog entity keyed by Blog_ID, with nullable Nome and Url strings and two nullable flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Blog
    {
        [Key]
        public int Blog_ID { get; set; }
        public string Nome { get; set; }
        public string Url { get; set; }
        public bool? Habilitado { get; set; }
        public bool? Excluido { get; set; }
    }
}
