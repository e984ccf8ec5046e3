/*
 * Reads Location rows from BasicDataContext: one row by key, all rows, or the open rows whose
 * codes appear in a given list. Building the repository also makes sure the database has a
 * LocationView view.
 */
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DAL.BasicData.Repositories
{
    public class LocationRepo : ILocationRepo<Location, int>
    {
        private BasicDataContext _context;

        /// <summary>
        /// The view check runs every time the repository is built. The SQL Server IF NOT EXISTS
        /// test against sys.views makes repeat runs do nothing. CREATE VIEW goes through
        /// sp_executesql because it must be the only statement in its batch.
        /// </summary>
        public LocationRepo(BasicDataContext context)
        {
            _context = context;

            //create the location view if it does not exist yet
            _context.Database.ExecuteSqlRaw( @"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[LocationView]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[LocationView]
                    AS
                    SELECT * FROM [dbo].[Location]'");
        }
        public async Task<Location> GetById(int id)
        {
            return await _context.Locations.FindAsync(id);
        }
        public async Task<IEnumerable<Location>> GetAll()
        {
            return await _context.Locations.ToListAsync();
        }
        /// <summary>
        /// Rows with Closed set are left out, and an empty code list gives an empty result.
        /// </summary>
        public async Task<IEnumerable<Location>> GetLocationsAccess(List<int> locationCodes)
        {
            return await _context.Locations
                .Where(p=> locationCodes.Contains(p.LocationCode) && p.Closed==false)
                .ToListAsync();
        }
    }
}
