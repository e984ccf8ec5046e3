/*
 * Gives read-only access to the Org_9 set, and on construction makes sure a database view named
 * Org_9View exists over the Org9 table.
 */
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using Microsoft.EntityFrameworkCore;
using Models.BasicData;
using SharedKernel.Global.ModelResponse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DAL.BasicData.Repositories
{
    public class Org_9Repo : IOrg_9Repo<Org_9, int>
    {
        private BasicDataContext _context;

        public Org_9Repo(BasicDataContext context)
        {
            _context = context;
            // Runs on every construction; the sys.views check makes repeats do nothing, and
            // sp_executesql is used because CREATE VIEW must start its own batch.
            _context.Database.ExecuteSqlRaw(@"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[Org_9View]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[Org_9View]
                    AS
                    SELECT * FROM [dbo].[Org9]'");
        }

        public async Task<IEnumerable<Org_9>> GetAll()
        {

            return await _context.Org_9.ToListAsync();
        }
    }
}
