/*
 * Data access for Produto rows on the inherited generic repository. Products are listed excluding
 * deleted ones, optionally filtered by category slug or by Habilitado for the home listing. Each
 * save rebuilds the URL slug and stamps either the edit time or the creation time. DeleteObj flags
 * Excluido instead of removing the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Framework.Tools;
using Data.Models;
using Data.Repositories;

namespace Framework.Factories.Catalogo
{
    public class ProdutoFactory : GenericRepository<Produto>
    {

        public IEnumerable<Produto> GetItens()
        {
            return this.Context.Produto.Where(a => a.Excluido != true).ToList();
        }

        public IEnumerable<Produto> GetCategoria(string categoria)
        {
            // The category is matched by exact equality on Categoria.Url, not by ID.
            return this.Context.Produto.Where(a => a.Excluido != true && a.Categoria.Url == categoria).ToList();

        }

        public Produto GetObj(int? Id)
        {
            var obj = this.Context.Produto.Where(a => a.Produto_ID == Id).FirstOrDefault();

            if (obj == null)
                return new Produto();
            else
                return obj;
        }

        public Produto SaveOrUpdate(Produto model)
        {
            // The slug is recomputed from Nome on every save, so renaming a product changes its
            // Url.
            model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));


            if (model.Produto_ID > 0)
            {
                // An ID above 0 means update and sets only DataEdicao; an insert sets only
                // DataCadastro. Both use the server's local clock.
                model.DataEdicao = DateTime.Now;
                this.Update(model);

            }
            else
            {
                model.DataCadastro = DateTime.Now;
                this.Save(model);

            }

            return model;
        }

        public bool DeleteObj(int id)
        {
            var obj = this.Context.Produto.Where(a => a.Produto_ID == id).FirstOrDefault();

            if (obj != null)
            {
                // Returns false for an unknown ID; Habilitado is not touched.
                obj.Excluido = true;
                this.Update(obj);
                return true;
            }
            return false;
        }

        public IEnumerable<Produto> GetItensByHome()
        {
            // Ordering by a fresh GUID per row shuffles the result, so the order differs between
            // calls.
            return this.Context.Produto.Where(a => a.Excluido != true && a.Habilitado == true).OrderBy(a => Guid.NewGuid()).ToList();
        }



    }
}
