/*
 * Data access for Agenda rows built on the inherited generic repository. GetItens lists rows not
 * flagged Excluido, and GetObj looks a row up by ID. SaveOrUpdate chooses insert or update from
 * the key, and DeleteObj flags the row instead of removing it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Framework.Tools;

namespace Framework.Factories.CMS
{
    public class AgendaFactory : Data.Repositories.GenericRepository<Data.Models.Agenda>
    {

        public IEnumerable<Data.Models.Agenda> GetItens()
        {
            // ToList runs the query at once, so callers get a materialised list.
            return this.Context.Agenda.Where(a => a.Excluido != true).ToList();
        }

        public Data.Models.Agenda GetObj(int? Id)
        {
            var obj = this.Context.Agenda.Where(a => a.Agenda_ID == Id).FirstOrDefault();

            // A missing ID yields a new empty Agenda rather than null, so callers must check
            // Agenda_ID to detect a miss.
            if (obj == null)
                return new Data.Models.Agenda();
            else
                return obj;
        }

        public Data.Models.Agenda SaveOrUpdate(Data.Models.Agenda model)
        {
            // An ID of 0 or below counts as new.
            if (model.Agenda_ID > 0)
            {
                this.Update(model);
            }
            else
            {
                model.Ativo = true;
                this.Save(model);
            }

            return model;
        }

        public bool DeleteObj(int id)
        {
            var obj = this.Context.Agenda.Where(a => a.Agenda_ID == id).FirstOrDefault();

            if (obj != null)
            {
                // Both flags are changed so the row drops out of GetItens; a missing ID returns
                // false with nothing changed.
                obj.Excluido = true;
                obj.Ativo = false;
                this.Update(obj);
                return true;
            }
            return false;
        }


    }
}
