/*
 * Handles Contato rows with a soft delete. DeleteObj sets Excluido and clears Ativo, and GetItens
 * keeps only rows whose Excluido is not true. New rows start with Ativo true, while updates write
 * the model as the caller sends it.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class ContatoFactory : GenericRepository<Contato>
    {
        public IEnumerable<Contato> GetItens()
        {
            // The != true test keeps rows where Excluido is false, and also rows where it is null
            // if the column allows null.
            return Context.Contato.Where(a => a.Excluido != true).ToList();
        }

        public Contato GetObj(int? Id)
        {
            var x = Context.Contato.Where(a => a.Contato_ID == Id).FirstOrDefault();

            if (x == null)
                return new Contato();
            else
                return x;
        }

        public Contato SaveOrUpdate(Contato model)
        {
            // An ID above zero takes the update path, which leaves Ativo and Excluido at whatever
            // values the model holds.
            if (model.Contato_ID > 0)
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
        /// Reports false only when no contact has this id. Calling it twice on the same row returns
        /// true both times.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.Contato.Where(a => a.Contato_ID == id).FirstOrDefault();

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
