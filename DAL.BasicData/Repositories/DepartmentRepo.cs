/*
 * Reads the departments of one division, and on construction makes sure a SQL Server view named
 * DepartmentsView over the Departments table exists.
 */
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;

namespace DAL.BasicData.Repositories
{
    public class DepartmentRepo : IDepartmentRepo<Department, int>
    {
        #region Initialize
        private BasicDataContext _context = null;

        #endregion

        #region .Ctor
        public DepartmentRepo(BasicDataContext context)
        {
            _context = context;
            // This runs on every construction, one round trip each time; IF NOT EXISTS makes
            // repeats harmless, and sp_executesql is needed because CREATE VIEW must be alone in
            // its batch.
            _context.Database.ExecuteSqlRaw(@"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[DepartmentsView]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[DepartmentsView]
                    AS
                    SELECT * FROM [dbo].[Departments]'");
        }
        #endregion

        #region Queries
        /// <summary>
        /// An unmatched division code yields an empty list.
        /// </summary>
        public async Task<IEnumerable<Department>> GetAll(string divisionCode)
        {
            // Runs synchronously; only name, Arabic name, code and manager are filled, every other
            // property keeps its default.
            return _context.Departments.Where(p => p.DivisionCode == divisionCode).Select(s => new Department { Arabic_Name = s.Arabic_Name , DepartmentCode = s.DepartmentCode , Name = s.Name, ManagerCode = s.ManagerCode}).ToList();
        }
        #endregion
    }
}
