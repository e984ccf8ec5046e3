/*
 * Reads level-7 organization rows, all of them or those whose FatherCode equals a level-8 code.
 * The constructor first makes sure a view over the Org7 table exists.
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
    public class Org_7Repo : IOrg_7Repo<Org_7, int>
    {
        private BasicDataContext _context;
        public Org_7Repo(BasicDataContext context)
        {
            this._context = context;

            // Costs a database call for every new repository. CREATE VIEW must start a batch,
            // hence sp_executesql under the existence check, which makes repeated runs do nothing.
            _context.Database.ExecuteSqlRaw(
                @"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[Org_7View]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[Org_7View]
                    AS
                    SELECT * FROM [dbo].[Org7]'");
        }


        public async Task<IEnumerable<Org_7>> GetAllForOrg8(string org8Code)
        {
            // The FatherCode comparison runs in SQL; a code with no children yields an empty list.
            return await _context.Org_7.Where(p => p.FatherCode == org8Code).ToListAsync();
        }

        public async Task<IEnumerable<Org_7>> GetAll()
        {
            return await _context.Org_7.ToListAsync();
        }
    }
}
