/*
 * Stores and reads Album rows through the inherited Context, Save and Update. Lists skip rows
 * unless Excluido is false, and deletion only sets flags, so rows stay stored.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Comunicacao
{
    public class AlbumFactory : GenericRepository<Album>
    {
        public IEnumerable<Album> GetItens()
        {
            return Context.Album.Where(a=> a.Excluido == false).ToList();
        }

        public Album GetObj(int? Id)
        {
            var x = Context.Album.Where(a => a.Album_ID == Id).FirstOrDefault();
            if (x == null) return new Album(); else return x;
        }

        public IEnumerable<Album> GetByTipoAlbum(string NomeTipoAlbum)
        {
            // The type filter is a substring match on TipoAlbum.Nome, combined with the same
            // Excluido rule as GetItens.
            return Context.Album.Where(a => a.Excluido == false && a.TipoAlbum.Nome.Contains(NomeTipoAlbum)).ToList();
        }

        public Album SaveOrUpdate(Album model)
        {
            // An Album_ID of 0 or below means a new record, which gets Excluido false, Ativo true
            // and the current time in DataCadastro before Save.
            if (model.Album_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                model.Excluido = false;
                model.Ativo = true;
                model.DataCadastro = DateTime.Now;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            var x = Context.Album.Where(a => a.Album_ID == id).FirstOrDefault();
            if (x != null)
            {
                x.Ativo = false;
                x.Excluido = true;
                Update(x);
                return true;
            }
            else return false;
        }
    }
}
