/*
 * Stages City inserts, updates and deletes on a shared BasicDataContext and reads cities with
 * their Country loaded eagerly. Add, Edit and Remove only change the context's tracker; nothing
 * reaches the database until SaveChanges runs on that same context, for example through a unit of
 * work's Commit.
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
    public class CityRepo : ICityRepo<City, int>
    {
        #region Initialize
        private BasicDataContext _context = null;

        #endregion

        #region .Ctor
        public CityRepo(BasicDataContext context)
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
        /// Disposes the context passed to the constructor, which may be shared; nulling the field
        /// makes a second call a no-op.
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

        public void Add(City entity)
        {
            _context.Cities.Add(entity);
        }

        public void Edit(City entity)
        {
            // Single throws when no city has the code; SetValues then copies the incoming values
            // onto the tracked instance.
            var itemToUpdate = _context.Cities.Single(c => c.CityCode == entity.CityCode);
            _context.Entry(itemToUpdate).CurrentValues.SetValues(entity);
        }

        public async Task<IEnumerable<City>> GetAll()
        {
             return await _context.Cities.Include(p => p.Country).ToListAsync();
        }

        public async Task<City> GetById(int id)
        {
            return await _context.Cities.FindAsync(id);
        }

        public void Remove(int id)
        {
            // Find yields null for an unknown id, and Remove then throws.
            var entity = _context.Cities.Find(id);
            _context.Cities.Remove(entity);       
        }

        public async Task<IEnumerable<City>> GetAllCitiesByCountryCode(Int32 countryCode)
        {
            return await _context.Cities.Include(p => p.Country).Where(p => p.CountryCode == countryCode).ToListAsync();
        }
    }
}
