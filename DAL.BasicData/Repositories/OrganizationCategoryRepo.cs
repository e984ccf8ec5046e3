/*
 * Manages OrganizationCategory rows through BasicDataContext: add, edit, remove, lookup, paged
 * quick search, and stepping through categories in rising priority order. Add, Edit and Remove
 * only change what the context tracks, and nothing here saves. The repository owns the context and
 * disposes it. GetOrgCategoryIdWithMinpriority gives the first category, and
 * GetNextOrgCategoryIdWithMinpriority steps to the next higher priority.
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
    public class OrganizationCategoryRepo : IOrganizationCategoryRepo<OrganizationCategory, int>
    {
        private BasicDataContext _context;

        public OrganizationCategoryRepo(BasicDataContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The context is disposed only on the explicit path and then set to null, so a second
        /// Dispose does nothing. Any other method called afterwards fails on the null context.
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

        public void Add(OrganizationCategory entity)
        {
            _context.OrganizationCategorys.Add(entity);
        }

        /// <summary>
        /// Single throws unless exactly one stored row has the code. The stored creation date and
        /// creator are first copied into the incoming Audit, so the SetValues calls keep them.
        /// Audit needs its own SetValues because copying the category's values does not reach that
        /// related entity.
        /// </summary>
        public void Edit(OrganizationCategory entity)
        {
            var organizationCategory = _context
                .OrganizationCategorys
                .Include(x => x.Audit)
                .Single(c => c.OrganizationCategoryCode == entity.OrganizationCategoryCode);
            entity.Audit.CreationDate = organizationCategory.Audit.CreationDate;
            entity.Audit.CreatedBy = organizationCategory.Audit.CreatedBy;
            _context.Entry(organizationCategory).CurrentValues.SetValues(entity);
            _context.Entry(organizationCategory.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public async Task<IEnumerable<OrganizationCategory>> GetAll()
        {
            return await _context
                .OrganizationCategorys
                .ToListAsync();
        }

        /// <summary>
        /// The name filter goes to WhereIf together with the condition that quick search is on and
        /// the text is not empty. A row matches on either the Arabic name or the other name.
        /// </summary>
        public PagingResult<OrganizationCategory> SearchOrganizationCategory(BasicQuickSearchDto search)
        {
            return _context
                .OrganizationCategorys
                .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch))
                .ToPagingResult(search.PagingRequest);
        }

        /// <summary>
        /// Example: priorities A=3, B=1, C=5 give 1, so B's code is returned. When several rows
        /// share the lowest priority, whichever comes first is returned. MinAsync throws on an
        /// empty table.
        /// </summary>
        public async Task< int> GetOrgCategoryIdWithMinpriority()
        {
            var priority = await _context.OrganizationCategorys.MinAsync(p => p.priority);
            return await _context.OrganizationCategorys
                .Where(p => p.priority == priority)
                .Select(p => p.OrganizationCategoryCode)
                .FirstOrDefaultAsync();
        }
        /// <summary>
        /// Example with the same data: passing B reads priority 1, the smallest higher priority is
        /// 3, so A's code is returned. An unknown code reads priority 0. If no priority is higher,
        /// MinAsync throws.
        /// </summary>
        public async Task<int> GetNextOrgCategoryIdWithMinpriority(int lastOrganizationCategory)
        {

            var lastpriority = await _context.OrganizationCategorys
                .Where(p=> p.OrganizationCategoryCode== lastOrganizationCategory)
                .Select(p => p.priority)
                .FirstOrDefaultAsync();

            var priority = await _context.OrganizationCategorys
                .Where(p => p.priority > lastpriority)
                .MinAsync(p => p.priority);
            return await _context.OrganizationCategorys
                .Where(p => p.priority == priority)
                .Select(p => p.OrganizationCategoryCode)
                .FirstOrDefaultAsync();
        }

        public async Task<OrganizationCategory> GetById(int id)
        {
            return await _context.OrganizationCategorys.FindAsync(id);
        }

        public void Remove(int id)
        {
            var organizationCategory = _context.OrganizationCategorys.Find(id);
            _context.OrganizationCategorys.Remove(organizationCategory);
        }

        /// <summary>
        /// Returns the smallest priority value itself, not a category code.
        /// </summary>
        public int GetCategoryWithMaxpriority()
        {
            return _context.OrganizationCategorys.Min(i => i.priority);

        }
    }
}
