/*
 * Runs configuration SQL scripts against the branch database and records which update numbers have
 * been applied. The record is kept in the ConfigurationUpdates table, which
 * CreateConfigurationUpdatesTable must create before GetConfigurationUpdateNumbers can read it. A
 * run then executes each pending script through ExecuteFile or UpdateDatabase and stores its
 * number with SaveConfigurationUpdate. Every call is raw SQL on one context built on the branch
 * connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.BasicData.ApplicationContext;
using DAL.Workflow.IRepositories;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow.Repositories
{
    public class DatabaseConfigurationRepo : IDatabaseConfigurationRepo
    {
        private readonly DbContext _context;

        public DatabaseConfigurationRepo()
        {
            // The context is built with no entity model, so it is used only for raw SQL through
            // its Database facade.
            _context = new DbContext(new DbContextOptionsBuilder().UseSqlServer(ConnectionManager.BranchConnectionString).Options);
        }

        public void CreateConfigurationUpdatesTable()
        {
            // The OBJECT_ID check makes repeated calls harmless: an existing table and its rows
            // are left as they are.
            _context.Database.ExecuteSqlRaw(@"IF OBJECT_ID(N'dbo.ConfigurationUpdates', N'U') IS NULL CREATE TABLE dbo.ConfigurationUpdates (
                Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, UpdateNumber smallint NOT NULL, UpdateDate datetime NOT NULL)");
        }

        public List<short> GetConfigurationUpdateNumbers()
        {
            // SqlQueryRaw of a scalar type maps the column named Value, hence the alias; numbers
            // come back unordered and duplicates are kept.
            return _context.Database.SqlQueryRaw<short>("SELECT UpdateNumber AS Value FROM dbo.ConfigurationUpdates").ToList();
        }

        /// <summary>Runs the whole text as one batch; on failure nothing of it stays and the error is thrown.</summary>
        public void ExecuteFile(string script)
        {
            using var transaction = _context.Database.BeginTransaction();
            // The script is sent as one command, so it must not contain GO separator lines, which
            // are a client tool keyword and not T-SQL.
            _context.Database.ExecuteSqlRaw(script);
            transaction.Commit();
        }

        public void UpdateDatabase(string batch)
        {
            // A null, empty or whitespace-only batch is skipped; unlike ExecuteFile, no
            // transaction is opened here.
            if (!string.IsNullOrWhiteSpace(batch))
                _context.Database.ExecuteSqlRaw(batch);
        }

        public void SaveConfigurationUpdate(short updateNumber, DateTime updateDate)
        {
            // Number and date travel as SQL parameters rather than as text in the statement.
            _context.Database.ExecuteSqlRaw("INSERT INTO dbo.ConfigurationUpdates (UpdateNumber, UpdateDate) VALUES (@number, @date)",
                new SqlParameter("@number", updateNumber), new SqlParameter("@date", updateDate));
        }
    }
}
