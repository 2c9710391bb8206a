/*
 * Keeps Representante rows through the inherited repository. Lists leave out rows whose Excluido
 * is true, lookups never return null, and deletes mark rows instead of removing them.
 */
using Data.Models;
using Data.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Pessoas
{
    public class RepresentanteFactory : GenericRepository<Representante>
    {
        public IEnumerable<Representante> GetItens()
        {
            return Context.Representante.Where(a=> a.Excluido != true).ToList();
        }

        public Representante GetObj(int? Id)
        {
            var x = Context.Representante.Where(a => a.Representante_ID == Id).FirstOrDefault();
            // With no match, a new, empty Representante comes back instead of null.
            if (x == null) return new Representante(); else return x;
        }

        public Representante SaveOrUpdate(Representante model)
        {
            // A positive Representante_ID updates the stored row; anything else inserts it with
            // Ativo true.
            if (model.Representante_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                model.Ativo = true;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            var x = Context.Representante.Where(a => a.Representante_ID == id).FirstOrDefault();
            if (x != null)
            {
                // Both flags change, so the row drops out of GetItens; unknown ids give false.
                x.Excluido = true;
                x.Ativo = false;

                Update(x);
                return true;
            }
            else return false;
        }
    }
}
