/*
 * Keeps the links between security users and organization structure units as
 * OrgStructureUserEmployee rows. The add, edit and remove methods only stage changes in the
 * context's change tracker and never save, so the caller must save the context. The lookups by
 * user load the whole table and then filter it in memory by SecurityUserCode.
 */
using DAL.BasicData.Entities;
using DAL.BasicData.ApplicationContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ExtensionMethods;
using System.Threading.Tasks;
using DAL.BasicData.IRepositories;

namespace DAL.BasicData.Repositories
{
    public class OrgStructureUserEmployeeRepo : IOrgStructureUserEmployeeRepo<OrgStructureUserEmployee, int>
    {
        private BasicDataContext _context;
        public OrgStructureUserEmployeeRepo(BasicDataContext context)
        {
            this._context = context;
        }
        /// <summary>
        /// Disposes the context this repository was given, so no other holder of that instance can
        /// use it afterwards; a second call does nothing because the field is then null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_context != null)
                {
                    _context.Dispose();
                    _context = null;
                }
            }
        }


        public void Add(OrgStructureUserEmployee entity)
        {
            _context.OrgStructureUserEmployees.Add(entity);
        }

        public void AddList(List<OrgStructureUserEmployee> entity)
        {
            _context.OrgStructureUserEmployees.AddRange(entity);
        }

        public void Edit(OrgStructureUserEmployee entity)
        {
            // Single throws if no row, or more than one row, has this id; SetValues then copies
            // the incoming scalar values by property name onto the tracked row.
            var old = _context.OrgStructureUserEmployees.Single(c => c.OrgStructureUserEmployeeId == entity.OrgStructureUserEmployeeId);
            _context.Entry<OrgStructureUserEmployee>(old).CurrentValues.SetValues(entity);
        }


        public async Task<IEnumerable<OrgStructureUserEmployee>> GetAll()
        {
            return await _context.OrgStructureUserEmployees.ToListAsync();
        }

        public async Task<OrgStructureUserEmployee> GetById(int id)
        {
            return await _context.OrgStructureUserEmployees.FindAsync(id);
        }
        public void Remove(int id)
        {
            var entity = _context.OrgStructureUserEmployees.Find(id);
            _context.OrgStructureUserEmployees.Remove(entity);
        }
        public void RemoveRange(int userId)
        {
            // RemoveRange runs this query, loads each of the user's rows and marks them deleted;
            // if nothing matches, nothing is removed.
            var entity = _context.OrgStructureUserEmployees.Where(p => p.SecurityUserCode == userId);
            _context.OrgStructureUserEmployees.RemoveRange(entity);
        }

        public async Task<IList<int>> GetAllOrganizationStructureCodeByUserId(int userId)
        {
            // Example: the rows (user 3, unit 10), (user 3, unit 12) and (user 4, unit 10) with
            // userId 3 give [10, 12]; duplicate codes are kept.
            return (await _context.OrgStructureUserEmployees.ToListAsync()).Where(p => p.SecurityUserCode == userId).Select(p => p.OrganizationStructureCode).ToList();
        }

        public async Task<IList<OrgStructureUserEmployee>> GetAllByUserId(int userId)
        {
            return (await _context.OrgStructureUserEmployees.ToListAsync()).Where(p => p.SecurityUserCode == userId).ToList();
        }

    }
}
