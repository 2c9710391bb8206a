/*
 * Provides data access for Banner rows. Removal is a soft delete that clears Ativo, and both
 * listings return only rows whose Ativo is true. SaveOrUpdate chooses insert or update from the
 * ID, and both paths force Ativo and Habilitado back to true.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class BannerFactory : GenericRepository<Banner>
    {

        public IEnumerable<Banner> GetItens()
        {
            return Context.Banner.Where(a => a.Ativo == true).ToList();
        }

        /// <summary>
        /// Returns active banners whose date window contains the current moment, newest start
        /// first. Full times are compared, so a banner with DataFim at 10:00 today is already left
        /// out at 14:00.
        /// </summary>
        public IEnumerable<Banner> GetItensToday()
        {
            // The time is read once, so both ends of the window are tested against the same
            // moment.
            DateTime datahoje = DateTime.Now;

            return Context.Banner.Where(a => a.Ativo == true).Where(a => a.DataInicio <= datahoje && a.DataFim >= datahoje).OrderByDescending(a => a.DataInicio).ToList();
        }

        /// <summary>
        /// Returns a new empty Banner instead of null when no row matches, so callers never get
        /// null.
        /// </summary>
        public Banner GetObj(int? Id)
        {
            var x = Context.Banner.Where(a => a.Banner_ID == Id).FirstOrDefault();

            if (x == null)
                return new Banner();
            else
                return x;
        }

        public Banner SaveOrUpdate(Banner model)
        {
            // An ID above zero updates an existing row, and zero or less inserts. Because Ativo is
            // set to true here, saving a banner that DeleteObj removed makes it visible again.
            if (model.Banner_ID > 0)
            {
                model.Ativo = true;
                model.Habilitado = true;
                base.Update(model);
            }
            else
            {
                model.Ativo = true;
                model.Habilitado = true;
                // The registration date is stamped only on insert. An update writes whatever
                // DataCadastro the model carries.
                model.DataCadastro = DateTime.Now;
                base.Save(model);
            }
            
            return model;
        }

        /// <summary>
        /// Returns false only when no row has this id. A banner that is already inactive still
        /// returns true.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.Banner.Where(a => a.Banner_ID == id).FirstOrDefault();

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
