/*
 * Reads and writes ClienteEvento rows that pair a client ID with an event ID, with no soft-delete
 * filter. GetItens lists every row that has a client set. SaveOrUpdate changes no fields itself:
 * it updates when the ID is above zero and inserts otherwise.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class ClienteEventoFactory : GenericRepository<ClienteEvento>
    {

        public IEnumerable<ClienteEvento> GetItens()
        {
            return Context.ClienteEvento.Where(x => x.ClienteID != null).ToList();
        }

        /// <summary>
        /// Gives back a new empty ClienteEvento instead of null when nothing matches the ID.
        /// </summary>
        public ClienteEvento GetObj(int? Id)
        {
            var x = Context.ClienteEvento.Where(a => a.ClienteEventoID == Id).FirstOrDefault();

            if (x == null)
                return new ClienteEvento();
            else
                return x;
        }

        public ClienteEvento SaveOrUpdate(ClienteEvento model)
        {
            if (model.ClienteEventoID > 0)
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
        /// True when at least one row links this client to this event. Duplicate rows for the pair
        /// still give true.
        /// </summary>
        public Boolean ClienteVinculadoEventos(int Cliente_ID, int Evento_ID)
        {
            return Context.ClienteEvento.Where(x => x.ClienteID == Cliente_ID && x.EventoID == Evento_ID).FirstOrDefault() != null;
        }
    }
}
