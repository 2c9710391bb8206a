/*
 * Keeps Video rows through the inherited repository. GetItens skips rows marked Excluido, GetObj
 * returns an empty Video when nothing matches, and the Ativo flag is set on insert and cleared on
 * delete.
 */
using Data.Models;
using Data.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Comunicacao
{
    public class VideoFactory : GenericRepository<Video>
    {
        public IEnumerable<Video> GetItens()
        {
            return Context.Video.Where(a=> a.Excluido != true).ToList();
        }

        public Video GetObj(int? Id)
        {
            var x = Context.Video.Where(a => a.Video_ID == Id).FirstOrDefault();
            if (x == null) return new Video(); else return x;
        }

        public Video SaveOrUpdate(Video model)
        {
            // A Video_ID above 0 updates the row; otherwise it is inserted as active.
            if (model.Video_ID > 0) //Existe ID Preenchido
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
            var x = Context.Video.Where(a => a.Video_ID == id).FirstOrDefault();
            if (x != null)
            {
                // The row is kept and only flagged; an unknown id returns false.
                x.Excluido = true;
                x.Ativo = false;

                Update(x);
                return true;
            }
            else return false;
        }
    }
}
