/*
 * Manages Evento rows, which are looked up by their Url as well as by ID. Url is built from Nome
 * only when an event is first inserted, and later saves keep it. DeleteObj only sets Excluido, and
 * both listing methods hide excluded rows. EventIsRestricted and GetObjByUrl both match on Url, so
 * a Url found by one can be checked with the other.
 */
using Data.Models;
using Data.Repositories;
using Framework.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class EventoFactory : GenericRepository<Evento>
    {

        public IEnumerable<Evento> GetItens()
        {
            return Context.Evento.Where(a => a.Excluido != true).ToList();
        }

        public Evento GetObj(int? Id)
        {
            var x = Context.Evento.Where(a => a.Evento_ID == Id).FirstOrDefault();

            if (x == null)
                return new Evento();
            else
                return x;
        }

        /// <summary>
        /// With an ID above zero, the Url is not rebuilt. Renaming an event therefore keeps its old
        /// Url, and GetObjByUrl still finds it by that Url.
        /// </summary>
        public Evento SaveOrUpdate(Evento model)
        {
            if(model.Evento_ID > 0)
            {
                base.Update(model);
            }
            else
            {
                // LimparUrl runs on Nome first, and RemoverAcentos is applied to its result.
                model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));
                base.Save(model);
            }
            
            return model;
        }

        /// <summary>
        /// Returns false only when no event has this id.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.Evento.Where(a => a.Evento_ID == id).FirstOrDefault();

            if (x != null)
            {

                x.Excluido = true;
                base.Update(x);

                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Same filter as GetItens, but ordered by Data with the earliest first.
        /// </summary>
        public IEnumerable<Evento> GetItensDisponiveis()
        {
            return Context.Evento.Where(a => a.Excluido != true).OrderBy(a => a.Data).ToList();
        }


        /// <summary>
        /// Returns the first event with this exact Url, even an excluded one, or a new empty Evento
        /// when none matches.
        /// </summary>
        public Evento GetObjByUrl(string url)
        {
            var x = Context.Evento.Where(a => a.Url == url).FirstOrDefault();

            if (x == null)
                return new Evento();
            else
                return x;
        }

        /// <summary>
        /// True if any event with this Url has Restrito set. If several events share a Url, one
        /// restricted match is enough.
        /// </summary>
        public bool EventIsRestricted(string url)
        {
            return Context.Evento.Where(a => a.Url == url && a.Restrito == true).FirstOrDefault() != null;
        }

    }
}
