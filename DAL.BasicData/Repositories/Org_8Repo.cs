/*
 * Reads level-8 organization rows, all of them or the children of one level-9 code through
 * FatherCode. The constructor first makes sure a view over the Org8 table exists.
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
    public class Org_8Repo : IOrg_8Repo<Org_8, int>
    {
        private BasicDataContext _context;
        public Org_8Repo(BasicDataContext context)
        {
            this._context = context;

            // Executed on every construction. Since CREATE VIEW must be alone at the start of a
            // batch, it is passed to sp_executesql inside the IF NOT EXISTS guard, so the view is
            // created only once.
            _context.Database.ExecuteSqlRaw(
                @"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[Org_8View]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[Org_8View]
                    AS
                    SELECT * FROM [dbo].[Org8]'");
        }


        public async Task<IEnumerable<Org_8>> GetAllForOrg9(string org9Code)
        {
            // The database evaluates the FatherCode filter and returns only matching children.
            return await _context.Org_8.Where(p => p.FatherCode == org9Code).ToListAsync();
        }

        public async Task<IEnumerable<Org_8>> GetAll()
        {
            return await _context.Org_8.ToListAsync();
        }
    }
}
