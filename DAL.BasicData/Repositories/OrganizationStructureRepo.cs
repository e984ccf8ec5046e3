/*
 * Manages the organization chart as a tree of OrganizationStructure rows linked by ParentId, whose
 * root is the row with ParentId 0. Writes are only staged in the change tracker and never saved
 * here, and Remove also stages every unit below the removed one. Other methods find the root, map
 * unit codes to ids, and call a stored procedure that returns chart levels as untyped rows.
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
using Microsoft.Data.SqlClient;


namespace DAL.BasicData.Repositories
{
    public class OrganizationStructureRepo : IOrganizationStructureRepo<OrganizationStructure, int>
    {
        private BasicDataContext _context;
        public OrganizationStructureRepo(BasicDataContext context)
        {
            this._context = context;
        }
        /// <summary>
        /// Disposes the context that was passed in, so no other holder of that instance can use it
        /// afterwards; repeat calls find the field null and skip it.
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

        /// <summary>
        /// A unit is identified by the pair of OrganizationStructureCode and
        /// OrganizationCategoryCode; the id goes out as 0 when the pair is absent, and the first
        /// match is used if several exist.
        /// </summary>
        public bool OrganizationStructureIsExist(OrganizationStructure entity, out int organizationStructureId)
        {
            organizationStructureId = 0;
            // Two queries run: Any checks for the pair, then the second query is sent only when
            // the pair exists, so FirstOrDefault there can't return null.
            bool organizationStructureExist = _context.OrganizationStructures.Any(x => x.OrganizationStructureCode == entity.OrganizationStructureCode && x.OrganizationCategoryCode == entity.OrganizationCategoryCode);
            if (organizationStructureExist)
            {
                organizationStructureId = _context.OrganizationStructures.Where(x => x.OrganizationStructureCode == entity.OrganizationStructureCode && x.OrganizationCategoryCode == entity.OrganizationCategoryCode).FirstOrDefault().OrganizationStructureId;
            }
            return organizationStructureExist;
        }

        public void Add(OrganizationStructure entity)
        {
            _context.OrganizationStructures.Add(entity);
        }

        public void Edit(OrganizationStructure entity)
        {
            // Audit is loaded with the row so that both can be updated; Single throws unless
            // exactly one row has this id.
            var old = _context.OrganizationStructures.Include(x => x.Audit).Single(c => c.OrganizationStructureId == entity.OrganizationStructureId);
            // The incoming entity must carry a non-null Audit. Its creation fields are overwritten
            // with the stored ones so that the SetValues calls below keep them, while every other
            // audit value is taken from the caller.
            entity.Audit.CreationDate = old.Audit.CreationDate;
            entity.Audit.CreatedBy = old.Audit.CreatedBy;
            _context.Entry(old).CurrentValues.SetValues(entity);
            _context.Entry(old.Audit).CurrentValues.SetValues(entity.Audit);
        }
        public async Task<IEnumerable<OrganizationStructure>> GetAll()
        {
            return await _context.OrganizationStructures.ToListAsync();
        }

        public async Task<OrganizationStructure> GetById(int id)
        {
            return await _context.OrganizationStructures.FindAsync(id);
        }
        public void Remove(int id)
        {
            // Every unit below is removed too, each with its group links, which are loaded so that
            // they are deleted with their unit.
            foreach (var child in _context.OrganizationStructures.Include(p => p.OrganizationStructureAndGroups).Where(p => p.ParentId == id).ToList())
            {
                // Children are handled before their parent is removed, and ToList finishes the
                // child query before the recursion sends its own queries.
                Remove(child.OrganizationStructureId);
            }
            var entity = _context.OrganizationStructures.Find(id);
            _context.OrganizationStructures.Remove(entity);
        }


        public async Task<OrganizationStructure> GetOrgStructureBase()
        {
            // FirstAsync throws when no row has ParentId 0, while GetOrgStructureBaseId returns 0
            // in that case.
            return await _context.OrganizationStructures.FirstAsync(p => p.ParentId == 0);
        }

        public async Task<int> GetOrgStructureBaseId()
        {
            return await _context.OrganizationStructures.Where(p => p.ParentId == 0).Select(p => p.OrganizationStructureId).FirstOrDefaultAsync();
        }

        public async Task<List<int>> GetOrganizationStructureIdz(List<int> organizationStructureCodeList)
        {
            // Contains is sent to SQL as an IN list; an empty list gives no ids, and the order of
            // the result isn't tied to the order of the codes.
            return await _context.OrganizationStructures.Where(p => organizationStructureCodeList.Contains(p.OrganizationStructureCode)).Select(p => p.OrganizationStructureId).ToListAsync();
        }

        public async Task<IEnumerable<OrganizationStructure>> GetOrganizationStructureToGroup(List<int> organizationStructureCodeList)
        {
            // The list is compared with OrganizationStructureId, and the root is always added.
            // Example: [5, 9] gives the rows with ids 5 and 9 plus the row with ParentId 0.
            return await _context.OrganizationStructures.Where(p => organizationStructureCodeList.Contains(p.OrganizationStructureId) | p.ParentId == 0).ToListAsync();
        }

        public void AddRange(List<OrganizationStructure> entity)
        {
            _context.OrganizationStructures.AddRange(entity);
        }


        public IList<object> GetOrganizationChartLevelsStoreProcedure(int id, int? groupId)
        {
            // Passing the values as SqlParameters keeps them out of the SQL text.
            var idParameter = new SqlParameter("@id", id);
            var groupIdParameter = new SqlParameter("@groupId", (object)groupId ?? DBNull.Value);
            // Rows come back untyped from the stored procedure; a null groupId is sent as NULL.
            return _context.GetDynamicResult("exec dbo.GetOrganizationChartLevels @id, @groupId", idParameter, groupIdParameter).ToList();
        }

    }
}
