/*
 * Maintains link rows that pair an organization structure id with an organization group code, and
 * reads those links in either direction. Callers can check whether a pair is already linked, add
 * one link or many, and clear every link of a structure. All writes only change what the context
 * tracks. The repository owns and disposes the context.
 */
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DAL.BasicData.IRepositories;
using Microsoft.EntityFrameworkCore;
using Models.BasicData;
using SharedKernel.Global.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DAL.BasicData.Repositories
{
    public class OrganizationStructureAndGroupsRepo : IOrganizationStructureAndGroupsRepo<OrganizationStructureAndGroups, int>
    {
        private BasicDataContext _context;

        public OrganizationStructureAndGroupsRepo(BasicDataContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context == null)
                return;

            _context.Dispose();
            _context = null;
        }
        /// <summary>
        /// Matches only on the pair of structure id and group code, ignoring the link's own key, so
        /// it can spot a duplicate before Add.
        /// </summary>
        public bool OrganizationStructureAndGroupIsExist(OrganizationStructureAndGroups entity)
        {
            return _context.OrganizationStructureAndGroups
                .Any(x => x.OrganizationStructureId == entity.OrganizationStructureId
                     && x.OrganizationGroupCode == entity.OrganizationGroupCode);
        }
        public void Add(OrganizationStructureAndGroups entity)
        {
            _context.OrganizationStructureAndGroups.Add(entity);
        }
        /// <summary>
        /// Unlike the category and group Edit, no Audit is loaded or preserved. Every scalar value
        /// of the stored link is overwritten from the incoming one, and Single throws unless
        /// exactly one link has the key.
        /// </summary>
        public void Edit(OrganizationStructureAndGroups entity)
        {
            var organizationStructureAndGroup = _context.OrganizationStructureAndGroups
                .Single(c => c.OrganizationStructureAndGroupsCode == entity.OrganizationStructureAndGroupsCode);

            _context.Entry(organizationStructureAndGroup).CurrentValues.SetValues(entity);
        }
        public async Task<IEnumerable<OrganizationStructureAndGroups>> GetAll()
        {
            return await _context
                .OrganizationStructureAndGroups
                .ToListAsync();
        }
        public async Task<OrganizationStructureAndGroups> GetById(int id)
        {
            return await _context.OrganizationStructureAndGroups.FindAsync(id);
        }
        /// <summary>
        /// Loads the structure's links into a list first, then marks them all for deletion. A
        /// structure with no links removes nothing.
        /// </summary>
        public void RemoveByOrganizationStructureId(int organizationStructureId)
        {
            var structureGroups = _context.OrganizationStructureAndGroups
                .Where(x => x.OrganizationStructureId == organizationStructureId)
                .ToList();

            _context.OrganizationStructureAndGroups.RemoveRange(structureGroups);
        }
        public void Remove(int id)
        {
            var organizationStructureAndGroup = _context.OrganizationStructureAndGroups.Find(id);
            _context.OrganizationStructureAndGroups.Remove(organizationStructureAndGroup);
        }
        public async Task<IEnumerable<OrganizationStructureAndGroups>> GetAll(int organizationStructureId)
        {
            return await _context
                .OrganizationStructureAndGroups.Where(p => p.OrganizationStructureId == organizationStructureId)
                .ToListAsync();

        }
        public void AddRange(List<OrganizationStructureAndGroups> entity)
        {
            _context.OrganizationStructureAndGroups.AddRange(entity);
        }
        /// <summary>
        /// Gives the same outcome as RemoveByOrganizationStructureId, but passes the query itself
        /// to RemoveRange, which runs it while enumerating.
        /// </summary>
        public void RemoveRange(int organizationStructureId)
        {
            var organizationStructureAndGroup = _context
                .OrganizationStructureAndGroups.Where(p => p.OrganizationStructureId == organizationStructureId);
            _context.OrganizationStructureAndGroups.RemoveRange(organizationStructureAndGroup);
        }
        /// <summary>
        /// Returns the structure ids linked to the group. A duplicated link row gives a repeated
        /// id, and an unknown group gives an empty list.
        /// </summary>
        public async Task<List<int>> GetOrganizationStructureIdz(int groupId)
        {
            return await _context
                .OrganizationStructureAndGroups
                .Where(p => p.OrganizationGroupCode == groupId)
                .Select(p => p.OrganizationStructureId)
                .ToListAsync();
        }
        /// <summary>
        /// The reverse of GetOrganizationStructureIdz: returns the group codes linked to one
        /// structure.
        /// </summary>
        public async Task<List<int>> GetGroupsIdz(int organizationStructureId)
        {
            return await _context
                .OrganizationStructureAndGroups
                .Where(p => p.OrganizationStructureId == organizationStructureId)
                .Select(p => p.OrganizationGroupCode)
                .ToListAsync();
        }
    }
}
