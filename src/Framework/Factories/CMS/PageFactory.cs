/*
 * Data access for Page rows on the inherited generic repository. It lists non-deleted pages, finds
 * one by ID with a blank fallback, and filters by the name of the related TipoPage. SaveOrUpdate
 * initialises the flags and creation time on insert, and DeleteObj flags the row instead of
 * removing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Data.Models;
using Framework.Tools;
using Data.Repositories;

namespace Framework.Factories.CMS
{
    public class PageFactory : GenericRepository<Page>
    {

        public IEnumerable<Page> GetItens()
        {
            // This filter tests Excluido == false, and SaveOrUpdate sets Excluido = false on every
            // new page, so new pages pass it.
            return this.Context.Page.Where(a => a.Excluido == false).ToList();
        }

        public Page GetObj(int? Id)
        {
            var obj = this.Context.Page.Where(a => a.Page_ID == Id).FirstOrDefault();

            if (obj == null)
                return new Page();
            else
                return obj;
        }

        /// <summary>
        /// Contains is a substring match on TipoPage.Nome: for example, passing "Home" returns
        /// pages whose type is "Home" and also those whose type is "HomeBanner".
        /// </summary>
        public IEnumerable<Page> GetByTipoPage(string NomeTipoPage)
        {
            return this.Context.Page.Where(a => a.Excluido == false && a.TipoPage.Nome.Contains(NomeTipoPage)).ToList();
        }

        public Page SaveOrUpdate(Page model)
        {
            // An ID of 0 or below is treated as new; only inserts get Excluido, Ativo and
            // DataCadastro set.
            if (model.Page_ID > 0)
            {
                this.Update(model);
            }
            else
            {
                model.Excluido = false;
                model.Ativo = true;
                model.DataCadastro = DateTime.Now;
                this.Save(model);
            }

            return model;
        }

        public bool DeleteObj(int id)
        {
            var obj = this.Context.Page.Where(a => a.Page_ID == id).FirstOrDefault();

            // Returns false for an unknown ID; otherwise the row is hidden from both listing
            // methods.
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
