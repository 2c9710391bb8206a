/*
 * Data access for PortfolioImagem rows on the inherited generic repository. GetObj returns a blank
 * instance on a miss, and SaveOrUpdate inserts or updates depending on the key. DeleteObj
 * deactivates a row through Ativo, while GetItens applies no filter at all.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Data.Models;
using Data.Repositories;
using Framework.Tools;
namespace Framework.Factories.Catalogo
{
    public class PortfolioImagemFactory : GenericRepository<PortfolioImagem>
    {

        public IEnumerable<PortfolioImagem> GetItens()
        {
            // With no filter, images deactivated by DeleteObj are still returned here.
            return this.Context.PortfolioImagem.ToList();
        }

        public PortfolioImagem GetObj(int? Id)
        {
            var obj = this.Context.PortfolioImagem.Where(a => a.PortfolioImagem_ID == Id).FirstOrDefault();

            if (obj == null)
                return new PortfolioImagem();
            else
                return obj;
        }

        public PortfolioImagem SaveOrUpdate(PortfolioImagem model)
        {
            // An ID of 0 or below is new and saved with Ativo = true; an update keeps the caller's
            // Ativo.
            if (model.PortfolioImagem_ID > 0)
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
            var obj = this.Context.PortfolioImagem.Where(a => a.PortfolioImagem_ID == id).FirstOrDefault();

            if (obj != null)
            {
                // Only Ativo is cleared, since this type is not flagged through Excluido; returns
                // false when the ID is not found.
                obj.Ativo = false;
                this.Update(obj);
                return true;
            }
            return false;
        }


    }
}
