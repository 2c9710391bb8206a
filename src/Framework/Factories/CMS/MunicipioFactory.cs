/*
 * Stores Municipio rows. On every save, Url is rebuilt from Nome with LimparUrl and then
 * RemoverAcentos. Inserts start with Excluido false, and DeleteObj sets Excluido to true.
 */
using Data.Models;
using Data.Repositories;
using Framework.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class MunicipioFactory : GenericRepository<Municipio>
    {

        public IEnumerable<Municipio> GetItens()
        {
            // This tests == false rather than != true, so if Excluido can be null, rows with null
            // are left out of this list.
            return Context.Municipio.Where(a => a.Excluido == false).ToList();
        }

        public Municipio GetObj(int? Id)
        {
            var x = Context.Municipio.Where(a => a.Municipio_ID == Id).FirstOrDefault();

            if (x == null)
                return new Municipio();
            else
                return x;
        }

        public Municipio SaveOrUpdate(Municipio model)
        {

            model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));

            if (model.Municipio_ID > 0)
            {
                base.Update(model);
            }
            else
            {
                // New municipalities get an explicit false so that GetItens's == false test
                // includes them.
                model.Excluido = false;
                
                base.Save(model);
            }
            
            return model;
        }

        /// <summary>
        /// Soft deletes by Excluido only. Returns false when the id has no row.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.Municipio.Where(a => a.Municipio_ID == id).FirstOrDefault();

            if (x != null)
            {

                x.Excluido = true;
                base.Update(x);

                return true;
            }
            else
                return false;

        }





    }
}
