using System.Collections.Generic;

namespace DAL.Workflow.IRepositories
{
    public interface IAcademicLookupRepo<T>
    {
        IList<T> GetAll();
        T GetById(int id);
        void Add(T entity);
        void Edit(T entity);
        void Remove(int id);
    }
}
