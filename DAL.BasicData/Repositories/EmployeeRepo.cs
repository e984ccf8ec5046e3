/*
 * Stages Employee changes on a shared BasicDataContext and reads employees one at a time, all at
 * once, or by organization structure codes. Add, Edit and Remove only mark the tracker; a
 * SaveChanges on the same context writes them.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;

namespace DAL.BasicData.Repositories
{
    public class EmployeeRepo : IEmployeeRepo<Employee, int>
    {
        #region Initialize
        private BasicDataContext _context = null;

        #endregion

        #region .Ctor
        public EmployeeRepo(BasicDataContext context)
        {
            _context = context;
        }
        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes the context passed in, which may be shared; nulling it makes repeated calls
        /// harmless.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        #endregion

        public void Add(Employee entity)
        {
            _context.Employees.Add(entity);
        }

        public void Edit(Employee entity)
        {
            // Single throws unless exactly one employee has the code; SetValues copies the
            // incoming values onto it.
            var itemToUpdate = _context.Employees.Single(c => c.EmployeeCode == entity.EmployeeCode);
            _context.Entry(itemToUpdate).CurrentValues.SetValues(entity);
        }

        public async Task<IEnumerable<Employee>> GetAll()
        {
            return await _context.Employees.ToListAsync();
        }

        public async Task<Employee> GetById(int id)
        {
            return await _context.Employees.FindAsync(id);
        }

        public void Remove(int id)
        {
            // An unknown id gives null from Find, and Remove then throws.
            var entity = _context.Employees.Find(id);
            _context.Employees.Remove(entity);       
        }

        public async Task<IEnumerable<Employee>> GetEmployeeByOrganizationStructureCode(List<int> organizationStructureCode)
        {
            // The null test excludes employees with no organization structure code before .Value
            // is read; codes [10, 12] return everyone in structure 10 or 12, and an empty list
            // returns none.
            return await _context.Employees.Where(p => p.OrganizationStructureCode != null && organizationStructureCode.Contains(p.OrganizationStructureCode.Value)).ToListAsync();
        }
    }
}
