/*
 * Keeps Artigo rows through the inherited repository: reads skip rows whose Excluido is true,
 * inserts derive a Url from Nome, and deletes mark the row instead of removing it.
 */
using Data.Models;
using Data.Repositories;
using System.Collections.Generic;
using System.Linq;
using Framework.Tools;

namespace Framework.Factories.Comunicacao
{
    public class ArtigoFactory : GenericRepository<Artigo>
    {
        public IEnumerable<Artigo> GetItens()
        {
            return Context.Artigo.Where(a=> a.Excluido != true).ToList();
        }

        public Artigo GetObj(int? Id)
        {
            var x = Context.Artigo.Where(a => a.Artigo_ID == Id).FirstOrDefault();
            // When nothing matches, a fresh Artigo is returned, never null.
            if (x == null) return new Artigo(); else return x;
        }

        public Artigo SaveOrUpdate(Artigo model)
        {
            if (model.Artigo_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                // Url comes from Nome through LimparUrl and then RemoverAcentos, and only on
                // insert, so editing Nome later leaves Url unchanged.
                model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));
                model.Habilitado = true;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            var x = Context.Artigo.Where(a => a.Artigo_ID == id).FirstOrDefault();
            if (x != null)
            {
                // Excluido hides the row from GetItens, and a missing id returns false.
                x.Excluido = true;
                x.Habilitado = false;

                Update(x);
                return true;
            }
            else return false;
        }
    }
}
