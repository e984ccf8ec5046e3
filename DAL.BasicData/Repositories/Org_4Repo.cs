/*
 * Reads level-4 organization rows, either all of them or only those whose FatherCode matches a
 * given level-5 code. Building the repository first makes sure a database view over the Org4 table
 * exists.
 */
using DAL.BasicData.Entities;
using DAL.BasicData.ApplicationContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ExtensionMethods;
using System.Threading.Tasks;
using DAL.BasicData.IRepositories;

namespace DAL.BasicData.Repositories
{
    public class Org_4Repo : IOrg_4Repo<Org_4, int>
    {
        private BasicDataContext _context;
        public Org_4Repo(BasicDataContext context)
        {
            this._context = context;

            // Runs on every construction and costs one database round trip. CREATE VIEW must be
            // the first statement of its batch, so it is wrapped in sp_executesql to sit under the
            // IF NOT EXISTS check.
            _context.Database.ExecuteSqlRaw(
                @"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[Org_4View]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[Org_4View]
                    AS
                    SELECT * FROM [dbo].[Org4]'");
        }


        public async Task<IEnumerable<Org_4>> GetAllForOrg5(string org5Code)
        {
            // The FatherCode filter is sent to the database, so only matching rows are loaded.
            return await _context.Org_4.Where(p => p.FatherCode == org5Code).ToListAsync();
        }

        public async Task<IEnumerable<Org_4>> GetAll()
        {
            return await _context.Org_4.ToListAsync();
        }
    }
}
