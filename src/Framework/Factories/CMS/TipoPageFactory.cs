/*
 * Data access for TipoPage rows on the inherited generic repository. GetItens lists rows not
 * flagged Excluido, and GetObj falls back to a blank TipoPage. SaveOrUpdate stamps new rows as
 * active with a creation time, and DeleteObj flags rows rather than removing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Framework.Tools;
using Data.Models;
using Data.Repositories;

namespace Framework.Factories.CMS
{
    public class TipoPageFactory : GenericRepository<TipoPage>
    {

        public IEnumerable<TipoPage> GetItens()
        {
            return this.Context.TipoPage.Where(a => a.Excluido != true).ToList();
        }

        public TipoPage GetObj(int? Id)
        {
            var obj = this.Context.TipoPage.Where(a => a.TipoPage_ID == Id).FirstOrDefault();

            // Never returns null; a miss gives an instance whose TipoPage_ID is 0.
            if (obj == null)
                return new TipoPage();
            else
                return obj;
        }

        public TipoPage SaveOrUpdate(TipoPage model)
        {
            // Only inserts (ID 0 or below) get Ativo and DataCadastro; an update leaves both as
            // the caller sent them.
            if (model.TipoPage_ID > 0)
            {
                this.Update(model);
            }
            else
            {
                model.Ativo = true;
                model.DataCadastro = DateTime.Now;
                this.Save(model);
            }

            return model;
        }

        public bool DeleteObj(int id)
        {
            var obj = this.Context.TipoPage.Where(a => a.TipoPage_ID == id).FirstOrDefault();

            // Returns false when no row has the ID.
            if (obj != null)
            {
                obj.Ativo = false;
                obj.Excluido = true;
                this.Update(obj);
                return true;
            }
            return false;
        }


    }
}
