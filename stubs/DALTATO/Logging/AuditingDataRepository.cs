// Stand-in for the maker's audit logger (Logging, Logging.Model): records each added, modified and deleted
// entity (table, key, action, old and new values, user and menu) in the log database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ExtensionMethods;
using Logging.Model;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace Logging.Model
{
    public class LogDataModel
    {
        public string IPAddress { get; set; }
        public int UserCode { get; set; }
        public int MenuCode { get; set; }
        public string UserNameWin { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
        public string Remarks { get; set; }
        public string RemarksAr { get; set; }
        public bool IsAuditingDataEnabled { get; set; }
    }

    public class AuditDataModel
    {
        public string TableName { get; set; }
        public string Action { get; set; }
        public string OldValues { get; set; }
        public string NewValues { get; set; }
        public DateTime ActionDate { get; set; }
        public LogDataModel LogData { get; set; }

        /// <summary>The change itself, so that keys the database generates are read once they exist.</summary>
        internal EntityEntry Entry { get; set; }
    }
}

namespace Logging
{
    public class AuditingDataRepository
    {
        private readonly string _connectionString;

        public AuditingDataRepository(string connectionString)
        {
            _connectionString = connectionString;
        }

        public void CopyObject<TSource>(TSource source, ref LogDataModel target)
        {
            source.CopyTo(target);
        }

        /// <summary>One audit row for each added, modified or deleted entity; owned parts travel with their owner.</summary>
        public List<AuditDataModel> GetLogEntries(List<EntityEntry> entries, LogDataModel logData)
        {
            return entries.Where(e => !e.Metadata.IsOwned() && e.State is EntityState.Added or EntityState.Modified or EntityState.Deleted)
                .Select(e => new AuditDataModel
                {
                    TableName = e.Metadata.GetTableName() ?? e.Metadata.GetViewName(),
                    Action = e.State.ToString(),
                    OldValues = e.State == EntityState.Added ? null
                        : JsonSerializer.Serialize(e.Properties.Where(p => e.State == EntityState.Deleted || p.IsModified).ToDictionary(p => p.Metadata.Name, p => p.OriginalValue)),
                    // An added row's values are read in Log, after the save, so that they hold the stored key.
                    NewValues = e.State != EntityState.Modified ? null
                        : JsonSerializer.Serialize(e.Properties.Where(p => p.IsModified).ToDictionary(p => p.Metadata.Name, p => p.CurrentValue)),
                    ActionDate = DateTime.Now,
                    LogData = logData,
                    Entry = e
                }).ToList();
        }

        public void Log(List<AuditDataModel> auditData)
        {
            using var context = new DbContext(new DbContextOptionsBuilder().UseSqlServer(_connectionString).Options);
            context.Database.ExecuteSqlRaw(@"IF OBJECT_ID(N'dbo.AuditLog', N'U') IS NULL CREATE TABLE dbo.AuditLog (
                Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, TableName nvarchar(250), KeyValues nvarchar(max), Action nvarchar(50),
                OldValues nvarchar(max), NewValues nvarchar(max), UserCode int, UserName nvarchar(250), UserNameAr nvarchar(250),
                MenuCode int, MenuName nvarchar(250), MenuNameAr nvarchar(250), IPAddress nvarchar(50), UserNameWin nvarchar(250),
                Remarks nvarchar(max), ActionDate datetime)");
            foreach (var row in auditData)
            {
                var keys = row.Entry.Properties.Where(p => p.Metadata.IsPrimaryKey()).ToDictionary(p => p.Metadata.Name, p => p.CurrentValue);
                var newValues = row.Action == nameof(EntityState.Added)
                    ? JsonSerializer.Serialize(row.Entry.Properties.ToDictionary(p => p.Metadata.Name, p => p.CurrentValue)) : row.NewValues;
                var log = row.LogData ?? new LogDataModel();
                context.Database.ExecuteSqlRaw(@"INSERT INTO dbo.AuditLog (TableName, KeyValues, Action, OldValues, NewValues, UserCode, UserName, UserNameAr,
                    MenuCode, MenuName, MenuNameAr, IPAddress, UserNameWin, Remarks, ActionDate)
                    VALUES (@table, @keys, @action, @old, @new, @user, @userName, @userNameAr, @menu, @menuName, @menuNameAr, @ip, @win, @remarks, @date)",
                    new SqlParameter("@table", row.TableName), new SqlParameter("@keys", JsonSerializer.Serialize(keys)),
                    new SqlParameter("@action", row.Action), new SqlParameter("@old", (object)row.OldValues ?? DBNull.Value),
                    new SqlParameter("@new", (object)newValues ?? DBNull.Value), new SqlParameter("@user", log.UserCode),
                    new SqlParameter("@userName", (object)log.UserDescription ?? DBNull.Value), new SqlParameter("@userNameAr", (object)log.UserDescriptionAr ?? DBNull.Value),
                    new SqlParameter("@menu", log.MenuCode), new SqlParameter("@menuName", (object)log.MenuDescription ?? DBNull.Value),
                    new SqlParameter("@menuNameAr", (object)log.MenuDescriptionAr ?? DBNull.Value), new SqlParameter("@ip", (object)log.IPAddress ?? DBNull.Value),
                    new SqlParameter("@win", (object)log.UserNameWin ?? DBNull.Value), new SqlParameter("@remarks", (object)log.Remarks ?? DBNull.Value),
                    new SqlParameter("@date", row.ActionDate));
            }
        }
    }
}
