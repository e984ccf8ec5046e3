/*
 * Stages Condition changes on a shared BasicDataContext and maps condition codes to their category
 * codes. As with the other repositories, writes wait in the context's tracker until SaveChanges
 * runs on that context.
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
    public class ConditionRepo : IConditionRepo<Condition, int>
    {
        #region Initialize
        private BasicDataContext _context = null;

        #endregion

        #region .Ctor
        public ConditionRepo(BasicDataContext context)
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

        public void Add(Condition entity)
        {
            _context.Conditions.Add(entity);
        }

        public void Edit(Condition entity)
        {
            // Single throws if the code is missing; SetValues copies the incoming values onto the
            // tracked row.
            var itemToUpdate = _context.Conditions.Single(c => c.ConditionCode == entity.ConditionCode);
            _context.Entry(itemToUpdate).CurrentValues.SetValues(entity);
        }

        public async Task<IEnumerable<Condition>> GetAll()
        {
            return await _context.Conditions.ToListAsync();
        }

        public async Task<Condition> GetById(int id)
        {
            return await _context.Conditions.FindAsync(id);
        }

        public void Remove(int id)
        {
            // An unknown id makes Find return null and Remove throw.
            var entity = _context.Conditions.Find(id);
            _context.Conditions.Remove(entity);
        }

        public async Task<List<int>> GetByConditionCategoryIdz(List<int> conditionCodes)
        {
            // Returns one category code per matched condition, not distinct ones: conditions 5 and
            // 6 both in category 2 give [2, 2]. The list can be passed to
            // ConditionCategoryRepo.GetByConditionCategoryCodes, whose IN filter ignores the
            // duplicates.
            return await _context.Conditions.Where(p => conditionCodes.Contains(p.ConditionCode)).Select(p => p.ConditioncategoryCode).ToListAsync();
        }
    }

}
