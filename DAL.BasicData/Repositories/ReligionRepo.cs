/*
 * Stages and reads Religion rows, keyed by a byte code, through an injected BasicDataContext that
 * is disposed with the repo. Add, Edit and Remove leave saving to the caller, and GetNextId
 * proposes the next code from the highest one stored.
 */
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DAL.BasicData.Repositories
{
    public class ReligionRepo : IReligionRepo<Religion, byte>
    {
        private BasicDataContext _context;

        public ReligionRepo(BasicDataContext context)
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

        public void Add(Religion entity)
        {
            _context.Religion.Add(entity);
        }

        public void Edit(Religion entity)
        {
            // Single throws unless exactly one religion has this code; SetValues copies the given
            // values onto that tracked row.
            var existingReligion = _context.Religion
                            .Single(c => c.ReligionCode == entity.ReligionCode);
            _context.Entry(existingReligion).CurrentValues.SetValues(entity);
        }

        public async Task<IEnumerable<Religion>> GetAll()
        {
            return await _context.Religion.ToListAsync();
        }

        /// <summary>
        /// The maximum is read from the database, so rows added but not yet saved are not counted;
        /// the byte? cast lets MaxAsync yield null on an empty table instead of throwing. Example:
        /// stored codes 3 and 7 give 8.
        /// </summary>
        public async Task<byte> GetNextId()
        {
            // The cast wraps without an error: a maximum of 255 gives 0. An empty table has no
            // maximum, so the first code is 1.
            return (byte)((await _context.Religion.MaxAsync(p => (byte?)p.ReligionCode) ?? 0) + 1);
        }

        public async Task<Religion> GetById(byte id)
        {
            return await _context.Religion.FindAsync(id);
        }

        public void Remove(byte id)
        {
            var element = _context.Religion.Find(id);
            _context.Religion.Remove(element);
        }
    }
}
