/*
 * Generic base for workflow tables keyed by one int, which reads, adds, edits and removes rows of
 * T in the shared context without saving. Edit and Remove go through Stored. A key with no row
 * therefore raises CustomException with the not-found message instead of failing on null.
 */
using System.Collections.Generic;
using System.Linq;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities;
using DAL.Workflow.IRepositories;
using DALTATO.Exceptions;
using Microsoft.EntityFrameworkCore;
using Models.Workflow.Resource;

namespace DAL.Workflow.Repositories
{
    /// <summary>The rows of one table whose entity carries an audit stamp; an edit keeps the stored creation stamp.</summary>
    public class WorkflowRepo<T> : IWorkflowRepo<T> where T : class, IAuditedEntity
    {
        protected readonly WorkflowContext _context;

        public WorkflowRepo(WorkflowContext context)
        {
            _context = context;
        }

        public IList<T> GetAll()
        {
            return _context.Set<T>().ToList();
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
            // The key property is found from the EF model, and the cast to int needs a single int
            // key.
            var key = _context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties.Single().PropertyInfo;
            // The tracked stored row receives the incoming values, so a second instance with the
            // same key is never attached.
            var stored = Stored((int)key.GetValue(entity));
            entity.Audit.CreationDate = stored.Audit.CreationDate;
            entity.Audit.CreatedBy = stored.Audit.CreatedBy;
            // SetValues copies scalar values onto the tracked row and marks only changed ones
            // modified. It does not reach into Audit, which gets its own call below.
            _context.Entry(stored).CurrentValues.SetValues(entity);
            _context.Entry(stored.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public void Remove(int id)
        {
            // The row is loaded first, so removing a missing code throws instead of deleting
            // nothing.
            _context.Set<T>().Remove(Stored(id));
        }

        /// <summary>The stored row; a code that is not stored is refused.</summary>
        protected T Stored(int id)
        {
            // The message is formatted with the entity type name and the requested code.
            return GetById(id) ?? throw new CustomException(string.Format(ValidationMessageRes.MsgRecordNotFound, typeof(T).Name, id));
        }
    }
}
