/*
 * Keeps Autor rows through the inherited repository. GetItens returns only rows that are enabled
 * and not excluded, so SaveOrUpdate enabling new authors and DeleteObj clearing both flags decide
 * what that list shows.
 */
using Data.Models;
using Data.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Comunicacao
{
    public class AutorFactory : GenericRepository<Autor>
    {
        public IEnumerable<Autor> GetItens()
        {
            return Context.Autor.Where(a=> a.Excluido != true && a.Habilitado == true).ToList();
        }

        public Autor GetObj(int? Id)
        {
            var x = Context.Autor.Where(a => a.Autor_ID == Id).FirstOrDefault();
            if (x == null) return new Autor(); else return x;
        }

        public Autor SaveOrUpdate(Autor model)
        {
            // A positive Autor_ID updates the row; 0 or below inserts it with Habilitado set true.
            if (model.Autor_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                model.Habilitado = true;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            var x = Context.Autor.Where(a => a.Autor_ID == id).FirstOrDefault();
            if (x != null)
            {
                // Setting both flags, not removing the row, is what drops the author from
                // GetItens; an unknown id returns false.
                x.Excluido = true;
                x.Habilitado = false;

                Update(x);
                return true;
            }
            else return false;
        }
    }
}
