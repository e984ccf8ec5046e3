/*
 * Shares one BasicDataContext among all the repositories it hands out and saves their staged
 * changes together in Commit, optionally writing an audit trail. Each repository property builds a
 * fresh repository over the same context, so work done through any of them lands in one
 * SaveChangesAsync call. When LogData is set with auditing enabled, Commit snapshots the tracker's
 * added, modified and deleted entries before saving and, if rows changed, sends them to the
 * auditing repository afterwards. Audit failures are swallowed so they never block or fail the
 * save.
 */
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using DAL.BasicData.Repositories;
using Logging;
using Logging.Model;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DAL.BasicData
{
    public class UnitOfWork : IUnitOfWork
    {
        #region Initialize

        private BasicDataContext _context = null;
        /// <summary>
        /// Read from ConnectionManager on each access rather than stored.
        /// </summary>
        private String LoggingConnectionString { get { return ConnectionManager.BranchLogConnectionString; } }
        /// <summary>
        /// Set by the caller before Commit; null or a disabled flag turns auditing off for that
        /// commit.
        /// </summary>
        public LogData LogData { get; set; }
        #endregion

        #region .CTor
        public UnitOfWork(BasicDataContext context)
        {
            _context = context;
        }
        #endregion

        #region Repositories

        public ICountryRepo<Country, int> CountryRepo
        {
            get { return new CountryRepo(_context); }
        }

        public ICityRepo<City, int> CityRepo
        {
            get { return new CityRepo(_context); }
        }

        public IReligionRepo<Religion, byte> ReligionRepo
        {
            get { return new ReligionRepo(_context); }
        }

        public IConditionCategoryRepo<ConditionCategory, int> ConditionCategoryRepo
        {
            get { return new ConditionCategoryRepo(_context); }
        }

        public IConditionRepo<Condition, int> ConditionRepo
        {
            get { return new ConditionRepo(_context); }
        }

        public IPositionRepo<Position, string> PositionRepo
        {
            get { return new PositionRepo(_context); }
        }

        public IPositionConditionRepo<PositionCondition, int> PositionConditionRepo
        {
            get { return new PositionConditionRepo(_context); }
        }

        public IOrganizationGroupRepo<OrganizationGroup, int> OrganizationGroupRepo
        {
            get { return new OrganizationGroupRepo(_context); }
        }

        public IOrganizationCategoryRepo<OrganizationCategory, int> OrganizationCategoryRepo
        {
            get { return new OrganizationCategoryRepo(_context); }
        }

        public IOrganizationStructureRepo<OrganizationStructure, int> OrganizationStructureRepo
        {
            get { return new OrganizationStructureRepo(_context); }
        }

        public IOrganizationStructureAndGroupsRepo<OrganizationStructureAndGroups, int> OrganizationStructureAndGroupsRepo
        {
            get { return new OrganizationStructureAndGroupsRepo(_context); }
        }


        public IEmployeeRepo<Employee, int> EmployeeRepo
        {
            get { return new EmployeeRepo(_context); }
        }

        public IOrgStructureUserPrivilegeRepo<OrgStructureUserPrivilege, int> OrgStructureUserPrivilegeRepo
        {
            get { return new OrgStructureUserPrivilegeRepo(_context); }
        }

        public IOrgStructureUserEmployeeRepo<OrgStructureUserEmployee, int> OrgStructureUserEmployeeRepo
        {
            get { return new OrgStructureUserEmployeeRepo(_context); }
        }

        public IDivisionRepo<Division, int> DivisionRepo
        {
            get { return new DivisionRepo(_context); }
        }

        public ILocationRepo<Location, int> LocationRepo
        {
            get { return new LocationRepo(_context); }
        }

        /// <summary>
        /// Each read of this property, like DivisionRepo, runs the view check in the repository
        /// constructor against the database.
        /// </summary>
        public IDepartmentRepo<Department, int> DepartmentRepo
        {
            get { return new DepartmentRepo(_context); }
        }

        public ISectionRepo<Section, int> SectionRepo
        {
            get { return new SectionRepo(_context); }
        }

        public ISecurityUserRepo<SecurityUser, int> SecurityUserRepo
        {
            get { return new SecurityUserRepo(_context); }
        }

        public IOrg_4Repo<Org_4, int> Org_4Repo
        {
            get
            {
                return new Org_4Repo(_context);
            }
        }
        public IOrg_5Repo<Org_5, int> Org_5Repo
        {
            get
            {
                return new Org_5Repo(_context);
            }
        }
        public IOrg_6Repo<Org_6, int> Org_6Repo
        {
            get
            {
                return new Org_6Repo(_context);
            }
        }
        public IOrg_7Repo<Org_7, int> Org_7Repo
        {
            get
            {
                return new Org_7Repo(_context);
            }
        }
        public IOrg_8Repo<Org_8, int> Org_8Repo
        {
            get
            {
                return new Org_8Repo(_context);
            }
        }
        public IOrg_9Repo<Org_9, int> Org_9Repo
        {
            get
            {
                return new Org_9Repo(_context);
            }
        }

        public IConfigParametersRepo ConfigParametersRepo
        {
            get { return new ConfigParametersRepo(_context); }
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the shared context, which also breaks every repository handed out earlier; the
        /// null check makes a second call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;
        }
        #endregion

        public async Task<int> Commit()
        {
            // Starts false so a failure while checking LogData leaves auditing off.
            var isAuditingDataEnabled = false;
            var logEntries = new List<AuditDataModel>();
            try
            {
                isAuditingDataEnabled = (LogData != null && LogData.IsAuditingDataEnabled);
                // Entries must be collected before saving: SaveChangesAsync resets tracked states
                // to Unchanged, after which added, modified and deleted rows can no longer be told
                // apart.
                if (isAuditingDataEnabled)
                {
                    logEntries = GetLogEntries();
                }
            }
            catch (Exception) { }

            // Not wrapped in a try, so save errors reach the caller and no audit is written.
            var recordChanged = await _context.SaveChangesAsync();

            // Logging runs only after a save that reported at least one changed row; with zero
            // rows any collected entries are discarded.
            if (isAuditingDataEnabled && recordChanged > 0)
            {
                LogSaveChangesData(logEntries);
            }

            // Returns the count reported by SaveChangesAsync whether or not auditing succeeded.
            return recordChanged;
        }

        /// <summary>
        /// Writes collected entries through a new AuditingDataRepository on the branch log
        /// connection; any exception is discarded so a logging failure cannot turn a completed save
        /// into an error.
        /// </summary>
        private void LogSaveChangesData(List<AuditDataModel> logEntries)
        {
            try
            {
                new AuditingDataRepository(LoggingConnectionString).Log(logEntries);
            }
            catch (Exception)
            {
            }
        }

        private List<AuditDataModel> GetLogEntries()
        {
            try
            {
                // Only entries that SaveChanges would write are kept; Unchanged and Detached ones
                // are ignored.
                var entries = _context.ChangeTracker.Entries()
                    .Where(p => p.State == EntityState.Added || p.State == EntityState.Deleted || p.State == EntityState.Modified).ToList();
                if (entries.Count == 0) return new List<AuditDataModel>();
                // SingleOrDefault gives null for an unknown user or menu code; the property reads
                // below then throw and the catch returns an empty list, so nothing is audited.
                var userEntity = _context.SecurityUsers.SingleOrDefault(p => p.SecurityUserCode == this.LogData.UserCode);
                var menuEntity = _context.SystemMenu.SingleOrDefault(p => p.SystemMenuCode == this.LogData.MenuCode);

                // Fills the descriptions on the shared LogData object, so they stay on it after
                // this commit.
                LogData.UserDescription = userEntity.Name;
                LogData.UserDescriptionAr = userEntity.Arabic_Name;
                LogData.MenuDescription = menuEntity.Name;
                LogData.MenuDescriptionAr = menuEntity.Arabic_Name;

                var logData = new LogDataModel();
                var auditingRepository = new AuditingDataRepository(LoggingConnectionString);
                // CopyObject receives the LogData and a new LogDataModel by ref; the auditing
                // repository then turns the tracked entries and that model into audit records.
                auditingRepository.CopyObject(this.LogData, ref logData);
                return auditingRepository.GetLogEntries(entries, logData);
            }
            catch (Exception)
            {
                // Any failure, including missing lookup rows, yields no entries rather than
                // stopping Commit.
                return new List<AuditDataModel>();
            }

        }
    }
}
