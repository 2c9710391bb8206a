/*
 * Users entity whose key property is User_ID; it stores nullable IP, DataCadastro, Ativo and
 * Excluido values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Data.Models
{
    public class Users
    {
        [Key]
        public int User_ID { get; set; }
        public string IP { get; set; }
        public DateTime? DataCadastro { get; set; }
        public bool? Ativo { get; set; }
        public bool? Excluido { get; set; }
    }
}
