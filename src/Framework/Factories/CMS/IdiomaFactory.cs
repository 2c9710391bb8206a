/*
 * Data access for Idioma rows on the inherited generic repository. GetItens lists rows not flagged
 * Excluido, and GetObj returns a blank Idioma on a miss. SaveOrUpdate stamps new rows as active
 * with a creation time, and DeleteObj flags the row instead of removing it.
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
    public class IdiomaFactory : GenericRepository<Idioma>
    {

        public IEnumerable<Idioma> GetItens()
        {
            return this.Context.Idioma.Where(a => a.Excluido != true).ToList();
        }

        public Idioma GetObj(int? Id)
        {
            var obj = this.Context.Idioma.Where(a => a.Idioma_ID == Id).FirstOrDefault();

            // Returns a fresh Idioma with ID 0 when nothing matches, never null.
            if (obj == null)
                return new Idioma();
            else
                return obj;
        }

        public Idioma SaveOrUpdate(Idioma model)
        {
            if (model.Idioma_ID > 0)
            {
                this.Update(model);
            }
            else
            {
                // Ativo and DataCadastro are set only on insert; DataCadastro uses the server's
                // local clock, and updates keep whatever value the model carries.
                model.Ativo = true;
                model.DataCadastro = DateTime.Now;
                this.Save(model);
            }

            return model;
        }

        public bool DeleteObj(int id)
        {
            var obj = this.Context.Idioma.Where(a => a.Idioma_ID == id).FirstOrDefault();

            // Returns false when the ID is not found.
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
