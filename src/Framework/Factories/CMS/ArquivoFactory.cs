/*
 * Data access for Arquivo rows on the inherited generic repository, using soft deletion. GetItens
 * lists rows not flagged Excluido, and GetObj returns a blank Arquivo when the ID is unknown.
 * SaveOrUpdate inserts or updates depending on the key, and DeleteObj flags the row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Framework.Tools;

namespace Framework.Factories.CMS
{
    public class ArquivoFactory : Data.Repositories.GenericRepository<Data.Models.Arquivo>
    {

        public IEnumerable<Data.Models.Arquivo> GetItens()
        {
            return this.Context.Arquivo.Where(a => a.Excluido != true).ToList();
        }

        public Data.Models.Arquivo GetObj(int? Id)
        {
            var obj = this.Context.Arquivo.Where(a => a.Arquivo_ID == Id).FirstOrDefault();

            // The fallback is a new instance, never null, so Arquivo_ID stays 0 on a miss.
            if (obj == null)
                return new Data.Models.Arquivo();
            else
                return obj;
        }

        public Data.Models.Arquivo SaveOrUpdate(Data.Models.Arquivo model)
        {
            // Only new rows (ID 0 or below) are forced to Ativo = true before the inherited Save;
            // an update keeps whatever Ativo the caller sent.
            if (model.Arquivo_ID > 0)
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
            var obj = this.Context.Arquivo.Where(a => a.Arquivo_ID == id).FirstOrDefault();

            // Returns false when no row has the ID.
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
