/*
 * Handles Especialidade rows. The flag set here differs from the other entities: inserts set
 * Excluido to false, and DeleteObj sets Excluido and clears Habilitado, leaving any Ativo
 * untouched. GetItens hides rows whose Excluido is true.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class EspecialidadeFactory : GenericRepository<Especialidade>
    {
        public IEnumerable<Especialidade> GetItens()
        {
            return Context.Especialidade.Where(a => a.Excluido != true).ToList();
        }

        /// <summary>
        /// Returns a new empty Especialidade instead of null when the ID matches nothing.
        /// </summary>
        public Especialidade GetObj(int? Id)
        {
            var x = Context.Especialidade.Where(a => a.Especialidade_ID == Id).FirstOrDefault();

            if (x == null)
                return new Especialidade();
            else
                return x;
        }

        public Especialidade SaveOrUpdate(Especialidade model)
        {
            // Updates keep the model's Excluido value, so saving an excluded specialty with
            // Excluido still true keeps it hidden.
            if (model.Especialidade_ID > 0)
            {
                base.Update(model);
            }
            else
            {
                model.Excluido = false;
                base.Save(model);
            }

            return model;
        }

        /// <summary>
        /// Gives false only when the id has no row. Otherwise the row is soft deleted and true is
        /// returned.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.Especialidade.Where(a => a.Especialidade_ID == id).FirstOrDefault();

            if (x != null)
            {

                x.Excluido = true;
                x.Habilitado = false;
                base.Update(x);

                return true;
            }
            else
                return false;

        }

    }
}
