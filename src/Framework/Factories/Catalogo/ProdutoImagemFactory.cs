/*
 * Data access for ProdutoImagem rows on the inherited generic repository. GetObj returns a blank
 * instance on a miss, and SaveOrUpdate inserts or updates depending on the key. DeleteObj
 * deactivates a row through Ativo, while GetItens returns every row unfiltered.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Data.Models;
using Data.Repositories;
using Framework.Tools;
namespace Framework.Factories.Catalogo
{
    public class ProdutoImagemFactory : GenericRepository<ProdutoImagem>
    {

        public IEnumerable<ProdutoImagem> GetItens()
        {
            // No filter is applied, so images deactivated by DeleteObj are still listed.
            return this.Context.ProdutoImagem.ToList();
        }

        public ProdutoImagem GetObj(int? Id)
        {
            var obj = this.Context.ProdutoImagem.Where(a => a.ProdutoImagem_ID == Id).FirstOrDefault();

            if (obj == null)
                return new ProdutoImagem();
            else
                return obj;
        }

        public ProdutoImagem SaveOrUpdate(ProdutoImagem model)
        {
            // An ID of 0 or below is new and saved with Ativo = true; updates keep the caller's
            // Ativo.
            if (model.ProdutoImagem_ID > 0)
            {
                this.Update(model);
            }
            else
            {
                model.Ativo = true;
                this.Save(model);
            }

            return model;
        }

        public bool DeleteObj(int id)
        {
            var obj = this.Context.ProdutoImagem.Where(a => a.ProdutoImagem_ID == id).FirstOrDefault();

            if (obj != null)
            {
                // Only Ativo is cleared; returns false when no row has the ID.
                obj.Ativo = false;
                this.Update(obj);
                return true;
            }
            return false;
        }


    }
}
