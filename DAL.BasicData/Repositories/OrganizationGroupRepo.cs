/*
 * Manages OrganizationGroup rows through BasicDataContext, in the same way as the category
 * repository. It offers add, edit and remove, which are tracked but never saved here, plus lookup
 * by key, paged quick search by either name, and disposal of the context it owns.
 */
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using Microsoft.EntityFrameworkCore;
using Models.BasicData;
using SharedKernel.Global.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DAL.BasicData.Repositories
{
    public class OrganizationGroupRepo : IOrganizationGroupRepo<OrganizationGroup, int>
    {
        private BasicDataContext _context;

        public OrganizationGroupRepo(BasicDataContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Setting the context to null after disposing it turns a repeated Dispose into a no-op.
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

        public void Add(OrganizationGroup entity)
        {
            _context.OrganizationGroups.Add(entity);
        }

        /// <summary>
        /// Single throws unless exactly one stored group has the code. The stored creator and
        /// creation date are carried into the incoming Audit, so the two SetValues calls do not
        /// overwrite them.
        /// </summary>
        public void Edit(OrganizationGroup entity)
        {
            var organizationGroup = _context
                .OrganizationGroups
                .Include(x => x.Audit)
                .Single(c => c.OrganizationGroupCode == entity.OrganizationGroupCode);
            entity.Audit.CreationDate = organizationGroup.Audit.CreationDate;
            entity.Audit.CreatedBy = organizationGroup.Audit.CreatedBy;
            _context.Entry(organizationGroup).CurrentValues.SetValues(entity);
            _context.Entry(organizationGroup.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public async Task<IEnumerable<OrganizationGroup>> GetAll()
        {
            return await _context
                .OrganizationGroups
                .ToListAsync();
        }

        public PagingResult<OrganizationGroup> SearchOrganizationGroup(BasicQuickSearchDto search)
        {
            return _context
                .OrganizationGroups
                .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch))
                .ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// No ordering is applied, so this returns the code of whichever row the database returns
        /// first. An empty table gives 0.
        /// </summary>
        public async Task<int> GetFirstOrgGroupId()
        {
            return await _context.OrganizationGroups
                .Select(p => p.OrganizationGroupCode)
                .FirstOrDefaultAsync();
        }

        public async Task<OrganizationGroup> GetById(int id)
        {
            return await _context.OrganizationGroups.FindAsync(id);
        }

        /// <summary>
        /// Find checks the entities the context already tracks before it queries the database. The
        /// row is only marked for deletion.
        /// </summary>
        public void Remove(int id)
        {
            var organizationGroup = _context.OrganizationGroups.Find(id);
            _context.OrganizationGroups.Remove(organizationGroup);
        }
    }
}
