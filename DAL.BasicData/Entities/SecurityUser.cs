/*
 * A login user of the system with profile, language, skin and notification settings, a security
 * group and level, and an optional link to an employee. Its collections hold the
 * organization-structure employee and privilege links that name this user.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class SecurityUser
    {
        public int SecurityUserCode { get; set; }
        public string Arabic_Name { get; set; }
        public int? DefaultMenuCode { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// This is nullable, so a user may exist without an employee behind it.
        /// </summary>
        public int? EmployeeCode { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsEditable { get; set; }
        public string Lang { get; set; }
        public int? MaxStorageSize { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public bool RecieveEmailNotifications { get; set; }
        public int SecurityGroupCode { get; set; }
        public int SecurityLevel { get; set; }
        public string SignaturePhoto { get; set; }
        public string Skin { get; set; }
        public string UserImage { get; set; }
        public string UserName { get; set; }
        public int? UserTypeCode { get; set; }
        public ICollection<OrgStructureUserEmployee> OrgStructureUserEmployees { get; set; }
        public ICollection<OrgStructureUserPrivilege> OrgStructureUserPrivileges { get; set; }
    }
}
