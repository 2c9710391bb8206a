/*
 * Stores EventoCliente rows. SaveOrUpdate sets no fields and chooses update for an ID above zero
 * or insert otherwise. DeleteObj only sets Excluido, and GetItens lists rows where Excluido is not
 * true.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class EventoClienteFactory : GenericRepository<EventoCliente>
    {
        public IEnumerable<EventoCliente> GetItens()
        {
            return Context.EventoCliente.Where(a => a.Excluido != true).ToList();
        }

        /// <summary>
        /// Returns a new empty EventoCliente rather than null when the ID is not found.
        /// </summary>
        public EventoCliente GetObj(int? Id)
        {
            var x = Context.EventoCliente.Where(a => a.EventoCliente_ID == Id).FirstOrDefault();

            if (x == null)
                return new EventoCliente();
            else
                return x;
        }

        public EventoCliente SaveOrUpdate(EventoCliente model)
        {
            // Unlike most factories, neither branch sets an activity flag, so the caller's values
            // are written as given.
            if (model.EventoCliente_ID > 0)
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
        /// Soft deletes by Excluido alone. Returns false only when no row has this id.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.EventoCliente.Where(a => a.EventoCliente_ID == id).FirstOrDefault();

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
