/*
 * Stores FAQ rows, with a soft delete that clears Ativo. GetItens lists only rows whose Ativo is
 * true.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class FAQFactory : GenericRepository<FAQ>
    {

        public IEnumerable<FAQ> GetItens()
        {
            return Context.FAQ.Where(a => a.Ativo == true).ToList();
        }

        /// <summary>
        /// Returns a new empty FAQ rather than null when nothing matches.
        /// </summary>
        public FAQ GetObj(int? Id)
        {
            var x = Context.FAQ.Where(a => a.FAQ_ID == Id).FirstOrDefault();

            if (x == null)
                return new FAQ();
            else
                return x;
        }

        public FAQ SaveOrUpdate(FAQ model)
        {
            // Set before the branch, so every save, update included, makes the FAQ active again,
            // even one that DeleteObj removed.
            model.Ativo = true;

            if (model.FAQ_ID > 0)
            {
                base.Update(model);
            }
            else
            {
                base.Save(model);
            }

            return model;
        }

        /// <summary>
        /// Returns false only when no FAQ has this id.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.FAQ.Where(a => a.FAQ_ID == id).FirstOrDefault();

            if (x != null)
            {
                x.Ativo = false;

                base.Update(x);

                return true;
            }
            else
                return false;

        }
    }
}
