/*
 * Reads level-6 organization rows, all of them or those under one level-7 code via FatherCode.
 * Each construction first makes sure a view over the Org6 table exists.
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
    public class Org_6Repo : IOrg_6Repo<Org_6, int>
    {
        private BasicDataContext _context;
        public Org_6Repo(BasicDataContext context)
        {
            this._context = context;

            // Runs whenever an instance is built. Because CREATE VIEW has to open its own batch,
            // it goes through sp_executesql inside the IF NOT EXISTS test, so an existing view is
            // left alone.
            _context.Database.ExecuteSqlRaw(
                @"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[Org_6View]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[Org_6View]
                    AS
                    SELECT * FROM [dbo].[Org6]'");
        }



        public async Task<IEnumerable<Org_6>> GetAllForOrg7(string org7Code)
        {
            // The database applies the FatherCode match and returns only the children.
            return await _context.Org_6.Where(p => p.FatherCode == org7Code).ToListAsync();
        }

        public async Task<IEnumerable<Org_6>> GetAll()
        {
            return await _context.Org_6.ToListAsync();
        }
    }
}
