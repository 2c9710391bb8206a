/*
 * Data access for Portfolio rows on the inherited generic repository. Each save rebuilds the URL
 * slugs from the names, forces the active flags, and then inserts or updates depending on the key.
 * GetItens lists rows not flagged Excluido, GetObj returns a blank instance on a miss, and
 * DeleteObj only sets Excluido.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Framework.Tools;
using Data.Models;
using Data.Repositories;

namespace Framework.Factories.Catalogo
{
    public class PortfolioFactory : GenericRepository<Portfolio>
    {

        public IEnumerable<Portfolio> GetItens()
        {
            return this.Context.Portfolio.Where(a => a.Excluido != true).ToList();
        }

        public Portfolio GetObj(int? Id)
        {
            var obj = this.Context.Portfolio.Where(a => a.Portfolio_ID == Id).FirstOrDefault();

            if (obj == null)
                return new Portfolio();
            else
                return obj;
        }

        public Portfolio SaveOrUpdate(Portfolio model)
        {
            // These flags are set on every save, updates included, so saving a row flagged
            // Excluido brings it back into GetItens.
            model.Ativo = true;
            model.Excluido = false;

            // The Url is rebuilt from Nome on each save: LimparUrl runs first, then RemoverAcentos
            // runs on its result.
            model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));

            // The localized slugs are rewritten only when the localized name is non-empty;
            // otherwise the model's existing Url_EN and Url_ES are kept.
            if (!string.IsNullOrEmpty(model.Nome_EN))
                model.Url_EN = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome_EN));

            if (!string.IsNullOrEmpty(model.Nome_ES))
                model.Url_ES = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome_ES));

            if (model.Portfolio_ID > 0)
            {
                this.Update(model);

            }
            else
            {
                this.Save(model);

            }

            return model;
        }

        public bool DeleteObj(int id)
        {
            var obj = this.Context.Portfolio.Where(a => a.Portfolio_ID == id).FirstOrDefault();

            if (obj != null)
            {
                // Only Excluido is set and Ativo is left as it was; returns false for an unknown
                // ID.
                obj.Excluido = true;
                this.Update(obj);
                return true;
            }
            return false;
        }


    }
}
