/*
 * Stages and reads PositionCondition rows, which link a position code to a condition code, through
 * an injected BasicDataContext. Add, Edit and Remove only change what the context tracks and none
 * of them saves, so the caller must save the context afterwards. The two list queries return the
 * condition codes for one position.
 */
using System;
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace DAL.BasicData.Repositories
{
    public class PositionConditionRepo : IPositionConditionRepo<PositionCondition, int>
    {
        private BasicDataContext _context;

        public PositionConditionRepo(BasicDataContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Disposing the repo also disposes the context it was given; the null check in the
        /// overload below makes a second call do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (_context == null) return;
            _context.Dispose();
            _context = null;
        }

        public void Add(PositionCondition entity)
        {
            _context.PositionConditions.Add(entity);
        }

        public void Edit(PositionCondition entity)
        {
            // Single throws unless exactly one row has this PositionConditionCode; SetValues then
            // copies the incoming values onto that tracked row, so only changed properties are
            // marked modified.
            var strType = _context.PositionConditions
                            .Single(c => c.PositionConditionCode == entity.PositionConditionCode);
            _context.Entry(strType).CurrentValues.SetValues(entity);
        }

        public async Task<IEnumerable<PositionCondition>> GetAll()
        {
            return await _context.PositionConditions
                                               .Include(p => p.Condition)
                                               .ToListAsync();
        }

        public async Task<PositionCondition> GetById(int id)
        {
            return await _context.PositionConditions.FindAsync(id);
        }

        public void Remove(int id)
        {
            // Find checks entities the context already tracks before querying, and returns null
            // when the key is absent.
            var element = _context.PositionConditions.Find(id);
            _context.PositionConditions.Remove(element);
        }

        public async Task<List<int>> GetConditionCategoryForPosition(string positionCode)
        {
            return await _context.PositionConditions.Where(p => p.PositionCode == positionCode)
                                                    .Select(p => p.ConditionCode)
                                                    .ToListAsync();

        }

        public async Task<List<int>> GetConditionCodeList(string positionCode)
        {
            // Only ConditionCode is selected, so the Include loads nothing and the codes match
            // those of GetConditionCategoryForPosition.
            return await _context.PositionConditions
                                 .Include(p => p.Condition)
                                 .Where(p => p.PositionCode == positionCode)
                                 .Select(s => s.ConditionCode)
                                 .ToListAsync();
        }
    }
}
