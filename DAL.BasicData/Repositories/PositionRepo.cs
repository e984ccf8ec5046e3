/*
 * Stages and reads Position rows through an injected BasicDataContext, which it disposes when the
 * repo is disposed. Nothing here saves, so the caller must save the context after Add, Edit or
 * Remove. GetAll loads each position with its JobCategory, and Remove also deletes the position's
 * PositionCondition links.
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
    public class PositionRepo : IPositionRepo<Position, string>
    {
        private BasicDataContext _context;

        public PositionRepo(BasicDataContext context)
        {
            _context = context;
        }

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

        public void Add(Position entity)
        {
            _context.Positions.Add(entity);
        }

        public void Edit(Position entity)
        {
            // Single throws unless exactly one position has this code; SetValues then copies the
            // given values onto the tracked row.
            var existingPosition = _context.Positions
                            .Single(c => c.PositionCode == entity.PositionCode);
            _context.Entry(existingPosition).CurrentValues.SetValues(entity);
        }

        public async Task<IEnumerable<Position>> GetAll()
        {
            return await _context.Positions
                .Include(p => p.JobCategory)
                .ToListAsync();

        }

        public async Task<Position> GetById(string id)
        {
            return await _context.Positions.FindAsync(id);
        }

        public void Remove(string id)
        {
            // The link rows are loaded and removed together with the position so none refers to a
            // deleted code; the code must exist, as element is used without a null check.
            var element = _context.Positions
                            .Include(p => p.PositionCondition)
                            .FirstOrDefault(p => p.PositionCode == id);
            _context.PositionConditions.RemoveRange(element.PositionCondition);
            _context.Positions.Remove(element);
        }

        public async Task<IEnumerable<Position>> GetJobsByCategory(int jobCategoryCode)
        {
            return await _context.Positions
                                .Where(p => p.JobCategoryCode == jobCategoryCode)
                                .Select(p => new Position()
                                {
                                    PositionCode = p.PositionCode,
                                    Name = p.Name,
                                    Arabic_Name = p.Arabic_Name,
                                })
                                .ToListAsync();
        }
    }
}
