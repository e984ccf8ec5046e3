/*
 * Ties a security user to an organization structure code and records only creation in its audit
 * stamp.
 */
using System;

namespace DAL.BasicData.Entities
{
    public class OrgStructureUserPrivilege
    {
        public int OrgStructureUserPrivilegeId { get; set; }
        public int OrganizationStructureCode { get; set; }
        public int SecurityUserCode { get; set; }
        public Creation Audit { get; set; }
        public SecurityUser SecurityUser { get; set; }
    }
}
