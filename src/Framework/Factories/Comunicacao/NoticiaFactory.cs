/*
 * Stores Noticia rows. Every save overwrites Data with the value of Helpers.HorarioBrasilia(),
 * rebuilds Url from Nome, and sets Habilitado to true before choosing update or insert. DeleteObj
 * sets Excluido and clears Habilitado, and GetItens hides excluded rows.
 */
using Data.Models;
using Data.Repositories;
using Framework.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Comunicacao
{
    public class NoticiaFactory : GenericRepository<Noticia>
    {
        public IEnumerable<Noticia> GetItens()
        {
            return Context.Noticia.Where(a => a.Excluido != true).ToList();
        }

        public Noticia GetObj(int? Id)
        {
            var x = Context.Noticia.Where(a => a.Noticia_ID == Id).FirstOrDefault();

            if (x == null)
                return new Noticia();
            else
                return x;
        }

        public Noticia SaveOrUpdate(Noticia model)
        {


            // Since this runs on updates too, editing a news item replaces its stored date with
            // the time of the edit.
            model.Data = Helpers.HorarioBrasilia();
            model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));
            // Forced true on every save, so saving an excluded item makes it enabled again,
            // although Excluido keeps whatever value the model holds.
            model.Habilitado = true;

            if (model.Noticia_ID > 0)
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
        /// Returns false only when no news item has this id.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.Noticia.Where(a => a.Noticia_ID == id).FirstOrDefault();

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
