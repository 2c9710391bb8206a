/*
 * Keeps Equipe rows through the inherited repository. GetItens skips rows whose Excluido is true,
 * GetObj falls back to an empty Equipe, SaveOrUpdate picks insert or update by Equipe_ID, and
 * DeleteObj only flags rows.
 */
using Data.Models;
using Data.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Pessoas
{
    public class EquipeFactory : GenericRepository<Equipe>
    {
        public IEnumerable<Equipe> GetItens()
        {
            return Context.Equipe.Where(a=> a.Excluido != true).ToList();
        }

        public Equipe GetObj(int? Id)
        {
            var x = Context.Equipe.Where(a => a.Equipe_ID == Id).FirstOrDefault();
            if (x == null) return new Equipe(); else return x;
        }

        public Equipe SaveOrUpdate(Equipe model)
        {
            // IDs of 0 or below are new and are saved with Ativo true.
            if (model.Equipe_ID > 0) //Existe ID Preenchido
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
            var x = Context.Equipe.Where(a => a.Equipe_ID == id).FirstOrDefault();
            if (x != null)
            {
                // Excluido true removes the member from GetItens while keeping the row; a missing
                // id returns false.
                x.Excluido = true;
                x.Ativo = false;

                Update(x);
                return true;
            }
            else return false;
        }
    }
}
