/*
 * Adds or updates one entity of type T and saves at once; each repository instance owns a
 * BackendContext created along with it.
 */
using Data.Models;

namespace Data.Repositories
{
    public class GenericRepository<T> where T : class
    {
        protected BackendContext Context { get; } = new BackendContext();

        public void Save(T model)
        {
            Context.Set<T>().Add(model);
            Context.SaveChanges();
        }

        public void Update(T model)
        {
            Context.Set<T>().Update(model);
            Context.SaveChanges();
        }
    }
}
