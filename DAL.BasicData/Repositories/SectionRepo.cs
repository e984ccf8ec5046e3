/*
 * Lists the sections of one department, and on construction makes sure a database view named
 * SectionsView exists over the Sections table.
 */
using System;
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace DAL.BasicData.Repositories
{
    public class SectionRepo : ISectionRepo<Section, int>
    {
        private BasicDataContext _context;
        public SectionRepo(BasicDataContext context)
        {
            _context = context;

            // Runs each time the repo is built; the sys.views check turns repeats into no-ops, and
            // sp_executesql keeps CREATE VIEW in its own batch.
            _context.Database.ExecuteSqlRaw(@"IF NOT EXISTS (SELECT * FROM sys.views WHERE object_id = OBJECT_ID(N'[dbo].[SectionsView]'))
                    EXEC dbo.sp_executesql @statement = N'CREATE VIEW [dbo].[SectionsView]
                    AS
                    SELECT * FROM [dbo].[Sections]'");
        }

        public async Task<IEnumerable<Section>> GetAll(string departmentCode)
        {
            return await _context.Sections.Where(p => p.DepartmentCode == departmentCode)
                .ToListAsync();
        }
    }
}
