/*
 * Stores Estado rows. The same order applies as for convenios: Url is rebuilt from Nome with
 * LimparUrl and then RemoverAcentos on every save, inserts start with Ativo true, and DeleteObj
 * sets Excluido and clears Ativo so GetItens stops listing the row.
 */
using Data.Models;
using Data.Repositories;
using Framework.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class EstadoFactory : GenericRepository<Estado>
    {
        public IEnumerable<Estado> GetItens()
        {
            return Context.Estado.Where(a => a.Excluido != true).ToList();
        }

        /// <summary>
        /// Gives back a new empty Estado when nothing matches, never null.
        /// </summary>
        public Estado GetObj(int? Id)
        {
            var x = Context.Estado.Where(a => a.Estado_ID == Id).FirstOrDefault();

            if (x == null)
                return new Estado();
            else
                return x;
        }

        public Estado SaveOrUpdate(Estado model)
        {

            // Because this runs on updates too, the Url always follows the current Nome.
            model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));

            if (model.Estado_ID > 0)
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
        /// False means no state exists with this id.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.Estado.Where(a => a.Estado_ID == id).FirstOrDefault();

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
