/*
 * Manages ContatoResposta rows with the same soft-delete scheme as contacts. DeleteObj marks a row
 * Excluido and inactive instead of removing it, and GetItens hides rows marked Excluido. Only an
 * insert sets Ativo to true, and an update passes the model on unchanged.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.CMS
{
    public class ContatoRespostaFactory : GenericRepository<ContatoResposta>
    {
        public IEnumerable<ContatoResposta> GetItens()
        {
            return Context.ContatoResposta.Where(a => a.Excluido != true).ToList();
        }

        /// <summary>
        /// Returns a new empty ContatoResposta instead of null when the ID has no row.
        /// </summary>
        public ContatoResposta GetObj(int? Id)
        {
            var x = Context.ContatoResposta.Where(a => a.ContatoResposta_ID == Id).FirstOrDefault();

            if (x == null)
                return new ContatoResposta();
            else
                return x;
        }

        public ContatoResposta SaveOrUpdate(ContatoResposta model)
        {
            // Zero or a negative ID means a new reply, which gets Ativo true before insertion.
            if (model.ContatoResposta_ID > 0)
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
        /// False means no reply has this id. An already excluded reply is marked again and still
        /// yields true.
        /// </summary>
        public Boolean DeleteObj(int id)
        {

            var x = Context.ContatoResposta.Where(a => a.ContatoResposta_ID == id).FirstOrDefault();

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
