/*
 * Stores Convenio rows. Every save rebuilds Url from Nome: Nome passes through LimparUrl first,
 * and RemoverAcentos is applied to that result. Deletion only flags Excluido and clears Ativo, and
 * GetItens hides flagged rows.
 */
using Data.Models;
using Data.Repositories;
using Framework.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class ConvenioFactory : GenericRepository<Convenio>
    {
        public IEnumerable<Convenio> GetItens()
        {
            return Context.Convenio.Where(a => a.Excluido != true).ToList();
        }

        public Convenio GetObj(int? Id)
        {
            var x = Context.Convenio.Where(a => a.Convenio_ID == Id).FirstOrDefault();

            if (x == null)
                return new Convenio();
            else
                return x;
        }

        public Convenio SaveOrUpdate(Convenio model)
        {
            // This runs before the insert/update branch, so renaming a convenio also replaces its
            // stored Url on update.
            model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));

            // An ID above zero updates, keeping the Ativo value sent by the caller. Zero or less
            // inserts with Ativo true.
            if (model.Convenio_ID > 0)
            {
                base.Update(model);
            }
            else
            {
                model.Ativo = true;
                base.Save(model);
            }

            return model;
        }

        /// <summary>
        /// Returns false only when no convenio has this id.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.Convenio.Where(a => a.Convenio_ID == id).FirstOrDefault();

            if (x != null)
            {

                x.Excluido = true;
                x.Ativo = false;
                base.Update(x);

                return true;
            }
            else
                return false;
        }
    }
}
