/*
 * Keeps Blog rows through the inherited repository and splits the rows not marked Excluido by
 * Habilitado: GetItensMercado returns the enabled ones and GetItensBlog the rest. New blogs are
 * saved enabled, with a Url derived from Nome, and DeleteObj sets Excluido, so a deleted row
 * leaves every list.
 */
using Data.Models;
using Data.Repositories;
using System.Collections.Generic;
using System.Linq;
using Framework.Tools;

namespace Framework.Factories.Comunicacao
{
    public class BlogFactory : GenericRepository<Blog>
    {
        public IEnumerable<Blog> GetItens()
        {
            return Context.Blog.Where(a=> a.Excluido != true).ToList();
        }
        public IEnumerable<Blog> GetItens(int Take)
        {
            // No ordering is applied before Take, so which rows come back is left to the database.
            return Context.Blog.Where(a => a.Excluido != true).Take(Take).ToList();
        }

        public Blog GetObj(int? Id)
        {
            var x = Context.Blog.Where(a => a.Blog_ID == Id).FirstOrDefault();
            if (x == null) return new Blog(); else return x;
        }

        public Blog SaveOrUpdate(Blog model)
        {
            if (model.Blog_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                // Url is built only on insert, from Nome through LimparUrl and then
                // RemoverAcentos.
                model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));
                model.Habilitado = true;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            var x = Context.Blog.Where(a => a.Blog_ID == id).FirstOrDefault();
            if (x != null)
            {
                x.Excluido = true;
                x.Habilitado = false;

                Update(x);
                return true;
            }
            else return false;
        }

        public IEnumerable<Blog> GetItensMercado()
        {
            return Context.Blog.Where(a => a.Excluido != true && a.Habilitado == true).ToList();
        }
        public IEnumerable<Blog> GetItensBlog()
        {
            // Complements GetItensMercado: together the two cover every row that GetItens returns.
            return Context.Blog.Where(a => a.Excluido != true && a.Habilitado != true).ToList();
        }
    }
}
