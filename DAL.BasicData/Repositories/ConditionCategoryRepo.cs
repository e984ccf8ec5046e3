/*
 * Stages ConditionCategory changes on a shared BasicDataContext and reads categories one at a
 * time, all at once, or by a list of codes. Writes only mark entities in the context's tracker; a
 * later SaveChanges on the same context persists them.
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
    public class ConditionCategoryRepo : IConditionCategoryRepo<ConditionCategory, int>
    {
        #region Initialize
        private BasicDataContext _context = null;

        #endregion

        #region .Ctor
        public ConditionCategoryRepo(BasicDataContext context)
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
        /// Disposes the context received in the constructor even though other repositories may
        /// share it; a second call does nothing because the field is nulled.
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

        public void Add(ConditionCategory entity)
        {
            _context.ConditionCategories.Add(entity);
        }

        public void Edit(ConditionCategory entity)
        {
            // Loads the tracked row by code, throwing if none or several match, then overwrites
            // its values with the incoming entity's.
            var itemToUpdate = _context.ConditionCategories.Single(c => c.ConditioncategoryCode == entity.ConditioncategoryCode);
            _context.Entry(itemToUpdate).CurrentValues.SetValues(entity);
        }

        public async Task<IEnumerable<ConditionCategory>> GetAll()
        {
            return await _context.ConditionCategories.ToListAsync();
        }

        public async Task<ConditionCategory> GetById(int id)
        {
            return await _context.ConditionCategories.FindAsync(id);
        }

        public void Remove(int id)
        {
            var entity = _context.ConditionCategories.Find(id);
            _context.ConditionCategories.Remove(entity);
        }

        public async Task<IList<ConditionCategory>> GetByConditionCategoryCodes(List<int> conditionCategoryCodes)
        {
            // Contains becomes a SQL IN list; codes [1, 3, 3] return the rows for 1 and 3 once
            // each, and an empty list returns an empty result.
            return await _context.ConditionCategories.Where(p => conditionCategoryCodes.Contains(p.ConditioncategoryCode)).ToListAsync();
        }
    }

}
