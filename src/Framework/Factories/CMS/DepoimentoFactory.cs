/*
 * Data access for Depoimento rows on the inherited generic repository. GetItens lists only rows
 * that are both active and not deleted, and GetObj falls back to a blank instance. SaveOrUpdate
 * chooses insert or update from the key, and DeleteObj clears Ativo and sets Excluido.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Framework.Tools;

namespace Framework.Factories.CMS
{
    public class DepoimentoFactory : Data.Repositories.GenericRepository<Data.Models.Depoimento>
    {

        public IEnumerable<Data.Models.Depoimento> GetItens()
        {
            // Unlike the other listing methods here, this one also requires Ativo == true, so rows
            // that are deactivated but not deleted are hidden as well.
            return this.Context.Depoimento.Where(a => a.Excluido != true && a.Ativo == true).ToList();
        }

        public Data.Models.Depoimento GetObj(int? Id)
        {
            var obj = this.Context.Depoimento.Where(a => a.Depoimento_ID == Id).FirstOrDefault();

            if (obj == null)
                return new Data.Models.Depoimento();
            else
                return obj;
        }

        public Data.Models.Depoimento SaveOrUpdate(Data.Models.Depoimento model)
        {
            // An ID of 0 or below counts as new and is saved with Ativo = true.
            if (model.Depoimento_ID > 0)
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
            var obj = this.Context.Depoimento.Where(a => a.Depoimento_ID == id).FirstOrDefault();

            // Returns false for an unknown ID; otherwise the row is flagged and passed to Update.
            if (obj != null)
            {
                obj.Excluido = true;
                obj.Ativo = false;
                this.Update(obj);
                return true;
            }
            return false;
        }


    }
}
