/*
 * Stages Country inserts, updates and deletes on a shared BasicDataContext and reads countries
 * without navigation data. Changes stay in the context's tracker until SaveChanges runs on that
 * context.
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
    public class CountryRepo :  ICountryRepo<Country, int>
    {
        #region Initialize
        private BasicDataContext _context = null;

        #endregion

        #region .Ctor
        public CountryRepo(BasicDataContext context)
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
        /// Disposing the repository disposes the context it was handed, so any later use of that
        /// context throws; the null check stops a double dispose.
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

        public void Add(Country entity)
        {
            _context.Countries.Add(entity);
        }

        public void Edit(Country entity)
        {
            // Throws unless exactly one country has the code, then copies the new values onto the
            // tracked instance.
            var itemToUpdate = _context.Countries.Single(c => c.CountryCode == entity.CountryCode);
            _context.Entry(itemToUpdate).CurrentValues.SetValues(entity);
        }

        public async Task<IEnumerable<Country>> GetAll()
        {
            return await _context.Countries.ToListAsync();
        }

        public async Task<Country> GetById(int id)
        {
            return await _context.Countries.FindAsync(id);
        }

        public void Remove(int id)
        {
            // Remove throws when Find returns null for an unknown id.
            var entity = _context.Countries.Find(id);
            _context.Countries.Remove(entity);       
        }
    }
}
