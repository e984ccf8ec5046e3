/*
 * Reads divisions, either all of them or those whose FatherCode matches an org4 code, and on
 * construction makes sure a DivisionsView view over the Divisions table exists.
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
    public class DivisionRepo : IDivisionRepo<Division, int>
    {
        #region Initialize
        private BasicDataContext _context = null;

        #endregion

        #region .Ctor
        public DivisionRepo(BasicDataContext context)
        {
            _context = context;
            // Executed on each construction, so every read of UnitOfWork.DivisionRepo costs a
            // round trip; the IF NOT EXISTS guard keeps it from failing once the view exists.
            _context.Database.ExecuteSqlRaw(@"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[DivisionsView]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[DivisionsView]
                    AS
                    SELECT * FROM [dbo].[Divisions]'");
        }
        #endregion

        #region Queries

        public async Task<IEnumerable<Division>> GetAll()
        {
            return await _context.Divisions.ToListAsync();
        }

        public async Task<IEnumerable<Division>> GetAllForOrg4(string org4Code)
        {
            // Matches on FatherCode only; a code with no children gives an empty list.
            return await _context.Divisions.Where(p => p.FatherCode == org4Code).ToListAsync();
        }
        #endregion
    }
}
