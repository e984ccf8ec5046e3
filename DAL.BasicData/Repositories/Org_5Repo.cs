/*
 * Reads level-5 organization rows, either all of them or only the children of one level-6 code
 * through FatherCode. Constructing the repository first makes sure a view over the Org5 table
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
    public class Org_5Repo : IOrg_5Repo<Org_5, int>
    {
        private BasicDataContext _context;
        public Org_5Repo(BasicDataContext context)
        {
            this._context = context;

            // Each new instance makes this round trip. sp_executesql is needed because CREATE VIEW
            // can't share a batch with the IF check that skips it once the view exists.
            _context.Database.ExecuteSqlRaw(
                @"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[Org_5View]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[Org_5View]
                    AS
                    SELECT * FROM [dbo].[Org5]'");
        }


        public async Task<IEnumerable<Org_5>> GetAllForOrg6(string org6Code)
        {
            // Filtered in SQL on FatherCode; an unknown code gives an empty list.
            return await _context.Org_5.Where(p => p.FatherCode == org6Code).ToListAsync();
        }

        public async Task<IEnumerable<Org_5>> GetAll()
        {
            return await _context.Org_5.ToListAsync();
        }
    }
}
