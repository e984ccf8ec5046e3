/*
 * Joins an organization structure, by its Id, to an organization group and names the manager code
 * for that pairing.
 */
using System;

namespace DAL.BasicData.Entities
{
    public class OrganizationStructureAndGroups
    {
        public int OrganizationStructureAndGroupsCode { get; set; }
        public int ManagerCode { get; set; }
        public int OrganizationGroupCode { get; set; }
        public int OrganizationStructureId { get; set; }
        public OrganizationStructure OrganizationStructure { get; set; }
        public OrganizationGroup OrganizationGroup { get; set; }
    }
}
