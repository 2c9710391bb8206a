/*
 * Keeps Servico rows through the inherited repository, reading rows not marked Excluido and
 * deleting by setting flags. The URLs are rebuilt on every save, insert or update, before the
 * branch runs.
 */
using Data.Models;
using Data.Repositories;
using Framework.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Factories.Comunicacao
{
    public class ServicoFactory : GenericRepository<Servico>
    {
        public IEnumerable<Servico> GetItens()
        {
            return Context.Servico.Where(a=> a.Excluido != true).ToList();
        }

        public Servico GetObj(int? Id)
        {
            var x = Context.Servico.Where(a => a.Servico_ID == Id).FirstOrDefault();
            if (x == null) return new Servico(); else return x;
        }

        public Servico SaveOrUpdate(Servico model)
        {
            // Url always follows the current Nome, passed through LimparUrl and then
            // RemoverAcentos.
            model.Url = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome));

            // Each translated URL is rebuilt only when its name is filled; for example, a null
            // Nome_ES leaves Url_ES with whatever value it already had.
            if (!string.IsNullOrEmpty(model.Nome_EN)) model.Url_EN = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome_EN));
            if (!string.IsNullOrEmpty(model.Nome_ES)) model.Url_ES = Helpers.RemoverAcentos(Helpers.LimparUrl(model.Nome_ES));

            if (model.Servico_ID > 0) //Existe ID Preenchido
            {
                Update(model);
            }
            else //Novo Registro
            {
                // Only new services are enabled here; updates keep the incoming Habilitado.
                model.Habilitado = true;
                Save(model);
            }
            return model;
        }

        public bool DeleteObj(int id)
        {
            var x = Context.Servico.Where(a => a.Servico_ID == id).FirstOrDefault();
            if (x != null)
            {
                x.Excluido = true;
                x.Habilitado = false;

                Update(x);
                return true;
            }
            else return false;
        }
    }
}
