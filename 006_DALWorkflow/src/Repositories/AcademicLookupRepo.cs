using System.Collections.Generic;
using System.Linq;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities;
using DAL.Workflow.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow.Repositories
{
    public class AcademicLookupRepo<T> : IAcademicLookupRepo<T> where T : AcademicLookup
    {
        private readonly WorkflowContext _context;

        public AcademicLookupRepo(WorkflowContext context)
        {
            _context = context;
        }

        public IList<T> GetAll()
        {
            return _context.Set<T>().OrderBy(p => p.Code).ToList();
        }

        public T GetById(int id)
        {
            return _context.Set<T>().Find(id);
        }

        public void Add(T entity)
        {
            _context.Set<T>().Add(entity);
        }

        public void Edit(T entity)
        {
            // Single throws for a code that is not stored; the stored creation stamp is kept.
            var stored = _context.Set<T>().Include(x => x.Audit).Single(c => c.Code == entity.Code);
            entity.Audit.CreationDate = stored.Audit.CreationDate;
            entity.Audit.CreatedBy = stored.Audit.CreatedBy;
            _context.Entry(stored).CurrentValues.SetValues(entity);
            _context.Entry(stored.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public void Remove(int id)
        {
            // Single throws for a code that is not stored.
            _context.Set<T>().Remove(_context.Set<T>().Single(c => c.Code == id));
        }
    }
}
