/*
 * Gives callers repositories over a shared workflow context plus a basic-data context, and saves
 * the workflow context's changes in one Commit. When LogData turns auditing on, Commit first
 * gathers audit entries from the change tracker, then saves, then writes those entries to the
 * branch log database only if rows changed. GetLogEntries also fills LogData's user and menu names
 * from the basic-data context before building the entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.BasicData;
using DAL.BasicData.ApplicationContext;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities;
using DAL.Workflow.IRepositories;
using DAL.Workflow.Repositories;
using Logging;
using Logging.Model;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow
{
    public class UnitOfWork : IUnitOfWork
    {
        private readonly WorkflowContext _context;
        private readonly BasicDataContext _basicDataContext;

        /// <summary>
        /// Set by the caller before Commit; left null, auditing is off.
        /// </summary>
        public LogData LogData { get; set; }

        /// <summary>The basic-data context gives the users, menus and employees the workflow refers to.</summary>
        public UnitOfWork(WorkflowContext context, BasicDataContext basicDataContext)
        {
            _context = context;
            _basicDataContext = basicDataContext;
        }

        /// <summary>
        /// Each read builds a new repository, but all of them share _context, so their tracked
        /// changes are saved together by one Commit.
        /// </summary>
        public IWorkflowRepo<AcademicAgencyNature> AcademicAgencyNatureRepo => new WorkflowRepo<AcademicAgencyNature>(_context);
        public IWorkflowRepo<AcademicAuthorOrder> AcademicAuthorOrderRepo => new WorkflowRepo<AcademicAuthorOrder>(_context);
        public IWorkflowRepo<AcademicAgencyType> AcademicAgencyTypeRepo => new WorkflowRepo<AcademicAgencyType>(_context);
        public IWorkflowRepo<AcademicActivityType> AcademicActivityTypeRepo => new WorkflowRepo<AcademicActivityType>(_context);
        public IFingerAreaRepo FingerAreaRepo => new FingerAreaRepo(_context);
        public IFingerAreaRegionRepo FingerAreaRegionRepo => new FingerAreaRegionRepo(_context);
        public IFingerAreaUnitRepo FingerAreaUnitRepo => new FingerAreaUnitRepo(_context);
        public IFingerAreaEmployeeRepo FingerAreaEmployeeRepo => new FingerAreaEmployeeRepo(_context);
        public IFingerAreaCheckPointLogRepo FingerAreaCheckPointLogRepo => new FingerAreaCheckPointLogRepo(_context);
        /// <summary>
        /// This repository works on the basic-data context, which Commit does not save.
        /// </summary>
        public IEmployeeRepo EmployeeRepo => new EmployeeRepo(_basicDataContext);
        public IPositionTaskRepo PositionTaskRepo => new PositionTaskRepo(_context);
        public ITrackRepo TrackRepo => new TrackRepo(_context);
        public IEmployeeDelegationRepo EmployeeDelegationRepo => new EmployeeDelegationRepo(_context);
        public IDisclaimerRequestSignatureRepo DisclaimerRequestSignatureRepo => new DisclaimerRequestSignatureRepo(_context);
        public IAdministrativeRequestRepo AdministrativeRequestRepo => new AdministrativeRequestRepo(_context);

        public void Dispose()
        {
            _context.Dispose();
        }

        /// <summary>
        /// Saves tracked changes and, when auditing is on, writes an audit trail of them to the
        /// branch log database; a failure of the trail never stops the save.
        /// </summary>
        public int Commit()
        {
            // Read once so the gathering and the logging steps agree on whether auditing is on.
            var isAuditingDataEnabled = LogData != null && LogData.IsAuditingDataEnabled;
            // Gathered before SaveChanges because EF Core marks saved entries Unchanged (or
            // detaches deleted ones), which would lose the added, modified and deleted states.
            var logEntries = isAuditingDataEnabled ? GetLogEntries() : new List<AuditDataModel>();
            var recordChanged = _context.SaveChanges();
            // A save that changes nothing (returns 0) writes no trail even when entries were
            // gathered.
            if (isAuditingDataEnabled && recordChanged > 0)
            {
                try
                {
                    new AuditingDataRepository(ConnectionManager.BranchLogConnectionString).Log(logEntries);
                }
                catch (Exception)
                {
                }
            }
            return recordChanged;
        }

        /// <summary>
        /// Audit entries for the added, deleted and modified entities, with the user's and menu's
        /// names; on any failure, none.
        /// </summary>
        private List<AuditDataModel> GetLogEntries()
        {
            try
            {
                // Unchanged and Detached entries are skipped.
                var entries = _context.ChangeTracker.Entries()
                    .Where(p => p.State == EntityState.Added || p.State == EntityState.Deleted || p.State == EntityState.Modified).ToList();
                // Returning here skips the user and menu lookups when there is nothing to audit.
                if (entries.Count == 0) return new List<AuditDataModel>();
                // Single throws when the user or menu code matches no row or several, so the catch
                // returns no entries and the save still goes ahead without a trail.
                var userEntity = _basicDataContext.SecurityUsers.Single(p => p.SecurityUserCode == LogData.UserCode);
                var menuEntity = _basicDataContext.SystemMenu.Single(p => p.SystemMenuCode == LogData.MenuCode);
                LogData.UserDescription = userEntity.Name;
                LogData.UserDescriptionAr = userEntity.Arabic_Name;
                LogData.MenuDescription = menuEntity.Name;
                LogData.MenuDescriptionAr = menuEntity.Arabic_Name;

                var logData = new LogDataModel();
                var auditingRepository = new AuditingDataRepository(ConnectionManager.BranchLogConnectionString);
                auditingRepository.CopyObject(LogData, ref logData);
                return auditingRepository.GetLogEntries(entries, logData);
            }
            catch (Exception)
            {
                return new List<AuditDataModel>();
            }
        }
    }
}
