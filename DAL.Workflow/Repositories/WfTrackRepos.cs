/*
 * Reads workflow tracks, delegations and administrative requests, and stores disclaimer signatures
 * through the workflow context each class is given. AdministrativeRequestRepo picks its entity set
 * at run time from a Type, using reflection to close a generic query over it. Only the signature
 * repo saves changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Entities;
using DAL.Workflow.Entities.AdministrativeRequests;
using DAL.Workflow.IRepositories;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;

namespace DAL.Workflow.Repositories
{
    public class TrackRepo : ITrackRepo
    {
        private readonly WorkflowContext _context;

        public TrackRepo(WorkflowContext context)
        {
            _context = context;
        }

        public WfTrack GetById(int id)
        {
            // The details are loaded with the track and then sorted in memory by detail code, and
            // the sorted list replaces the loaded collection.
            var track = _context.WfTracks.Include(p => p.WfTrackDetails).SingleOrDefault(p => p.WfTrackCode == id);
            if (track != null)
                track.WfTrackDetails = track.WfTrackDetails.OrderBy(p => p.WfTrackDetailCode).ToList();
            return track;
        }

        public string GetUserTypeName(int userTypeId)
        {
            // A user type with no name falls back to its number as text, so 7 gives "7".
            return _context.WfUserTypes.Where(p => p.UserTypeId == userTypeId).Select(p => p.Name).SingleOrDefault() ?? userTypeId.ToString();
        }
    }

    public class EmployeeDelegationRepo : IEmployeeDelegationRepo
    {
        private readonly WorkflowContext _context;

        public EmployeeDelegationRepo(WorkflowContext context)
        {
            _context = context;
        }

        public EmployeeDelegation GetDelegatorUserId(DateTime date, int employeeCode, RequestType requestType, int? requesterEmployeeCode)
        {
            // A delegation applies when the date lies within FromDate and ToDate, both inclusive.
            // It must also cover this request type, or all types when RequestTypeId is null, and
            // its delegate must differ from the requester. Of several matches, the one starting
            // latest wins.
            return _context.EmployeeDelegations
                .Where(p => p.EmployeeCode == employeeCode && p.FromDate <= date && p.ToDate >= date
                            && (p.RequestTypeId == null || p.RequestTypeId == (int)requestType)
                            && p.DelegateEmployeeCode != requesterEmployeeCode)
                .OrderByDescending(p => p.FromDate)
                .FirstOrDefault();
        }
    }

    public class DisclaimerRequestSignatureRepo : IDisclaimerRequestSignatureRepo
    {
        private readonly WorkflowContext _context;

        public DisclaimerRequestSignatureRepo(WorkflowContext context)
        {
            _context = context;
        }

        public int SaveDisclaimerRequestSignFromReq(List<DisclaimerRequestSignature> signatures)
        {
            _context.DisclaimerRequestSignatures.AddRange(signatures);
            // SaveChanges writes every pending change in the context, not only these signatures,
            // and returns the number of rows written.
            return _context.SaveChanges();
        }
    }

    public class AdministrativeRequestRepo : IAdministrativeRequestRepo
    {
        private readonly WorkflowContext _context;

        public AdministrativeRequestRepo(WorkflowContext context)
        {
            _context = context;
        }

        public Task<List<IAdministrativeRequest>> GetByOperation(Type requestType, long operationId)
        {
            // Query is private and generic, so it is found with NonPublic and Instance flags and
            // closed over requestType. A type that is not a class implementing
            // IAdministrativeRequest makes MakeGenericMethod throw ArgumentException.
            var query = (Task<List<IAdministrativeRequest>>)GetType().GetMethod(nameof(Query), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .MakeGenericMethod(requestType).Invoke(this, new object[] { operationId });
            return query;
        }

        private async Task<List<IAdministrativeRequest>> Query<T>(long operationId) where T : class, IAdministrativeRequest
        {
            // The key name comes from the EF model so rows can be ordered by it whatever T is.
            // Single fails for a composite key, and a type outside the model fails at
            // FindPrimaryKey.
            var key = _context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties.Single().Name;
            var rows = await _context.Set<T>().Where(p => p.OperationId == operationId).OrderBy(p => EF.Property<object>(p, key)).ToListAsync();
            // Each row is cast to the interface so that every request type shares one return type.
            return rows.Cast<IAdministrativeRequest>().ToList();
        }
    }
}
