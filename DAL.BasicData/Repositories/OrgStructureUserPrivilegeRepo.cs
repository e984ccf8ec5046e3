/*
 * Keeps the organization structure units for which security users hold privileges, as
 * OrgStructureUserPrivilege rows, and also reads the active HR status codes. Writes are only
 * staged in the change tracker and never saved here, so the caller must save the context. The
 * lookups by user load the whole table and filter it in memory.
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
    public class OrgStructureUserPrivilegeRepo : IOrgStructureUserPrivilegeRepo<OrgStructureUserPrivilege, int>
    {
        private BasicDataContext _context;
        public OrgStructureUserPrivilegeRepo(BasicDataContext context)
        {
            this._context = context;
        }
        /// <summary>
        /// Disposes the context that was passed in, so no other holder of that instance can use it;
        /// a second call finds the field null and does nothing.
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


        public void Add(OrgStructureUserPrivilege entity)
        {
            _context.OrgStructureUserPrivileges.Add(entity);
        }
        public void AddList(List<OrgStructureUserPrivilege> entity)
        {
            _context.OrgStructureUserPrivileges.AddRange(entity);
        }

        public void Edit(OrgStructureUserPrivilege entity)
        {
            // Throws unless exactly one stored row has the incoming id; that tracked row then
            // takes the incoming scalar values, matched by property name.
            var old = _context.OrgStructureUserPrivileges.Single(c => c.OrgStructureUserPrivilegeId == entity.OrgStructureUserPrivilegeId);
            _context.Entry<OrgStructureUserPrivilege>(old).CurrentValues.SetValues(entity);
        }


        public async Task<OrgStructureUserPrivilege> GetById(int id)
        {
            return await _context.OrgStructureUserPrivileges.FindAsync(id);
        }
        public void Remove(int id)
        {
            var entity = _context.OrgStructureUserPrivileges.Find(id);
            _context.OrgStructureUserPrivileges.Remove(entity);
        }
        public void RemoveRange(int userId)
        {
            // RemoveRange enumerates this query, which loads every row of the user and marks it
            // deleted; a user with no rows removes nothing.
            var entity = _context.OrgStructureUserPrivileges.Where(p => p.SecurityUserCode == userId);
            _context.OrgStructureUserPrivileges.RemoveRange(entity);
        }


        public async Task<List<int>> GetAllOrgStructureCodeByUserId(int userId)
        {
            // Example: the rows (user 7, unit 2) and (user 7, unit 5) with userId 7 give [2, 5].
            return (await _context.OrgStructureUserPrivileges.ToListAsync()).Where(p => p.SecurityUserCode == userId).Select(p => p.OrganizationStructureCode).ToList();
        }

        
        public async Task<IList<OrgStructureUserPrivilege>> GetAllByUserId(int userId)
        {
            return (await _context.OrgStructureUserPrivileges.ToListAsync()).Where(p => p.SecurityUserCode == userId).ToList();
        }




        public List<object> GetHRStatusCodeList()
        {
            // Runs a fixed SQL text through GetDynamicResult and returns untyped rows, one for
            // each HRStatus row whose HRActive is 1.
            return _context.GetDynamicResult("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
        }


    }
}
