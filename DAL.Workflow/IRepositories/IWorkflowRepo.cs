using System.Collections.Generic;

namespace DAL.Workflow.IRepositories
{
    /// <summary>Reads and writes the rows of one workflow table by their integer code.</summary>
    public interface IWorkflowRepo<T>
    {
        IList<T> GetAll();
        T GetById(int id);
        void Add(T entity);
        void Edit(T entity);
        void Remove(int id);
    }
}
