/*
 * Keeps Users rows through the inherited repository. GetItens skips rows marked Excluido, inserts
 * set Ativo and DataCadastro, and DeleteObj flags the row while recording the IP passed by the
 * caller.
 */
using Data.Models;
using Data.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Pessoas
{
    public class UsersFactory : GenericRepository<Users>
    {
        public IEnumerable<Users> GetItens()
        {
            return Context.Users.Where(a=> a.Excluido != true).ToList();
        }

        public Users GetObj(int? Id)
        {
            var x = Context.Users.Where(a => a.User_ID == Id).FirstOrDefault();
            if (x == null) return new Users(); else return x;
        }

        public Users SaveOrUpdate(Users model)
        {
            // A User_ID above 0 updates the row; otherwise the user is inserted as active and
            // stamped with the current local time.
            if (model.User_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                model.Ativo = true;
                model.DataCadastro = DateTime.Now;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id, string IP)
        {
            var x = Context.Users.Where(a => a.User_ID == id).FirstOrDefault();
            if (x != null)
            {
                // The IP is written in the same Update that flags the row, so it is stored only
                // when the user exists; otherwise false is returned.
                x.IP = IP;
                x.Excluido = true;
                x.Ativo = false;

                Update(x);
                return true;
            }
            else return false;
        }
    }
}
