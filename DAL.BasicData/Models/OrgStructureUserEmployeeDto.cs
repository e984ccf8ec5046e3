/*
 * Holds one employee link for a security user, with an IsSelected flag and two lists that let one
 * instance carry many employee links and unit links together.
 */
namespace Models.BasicData
{
    /// <summary>An employee a user may reach; on save, the lists hold the user's whole selection.</summary>
    public class OrgStructureUserEmployeeDto
    {
        public int SecurityUserCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeNameAr { get; set; }
        public bool IsSelected { get; set; }
        public int OrganizationStructureCode { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreationDate { get; set; }
        /// <summary>
        /// Its items are this same type, so each item carries its own two lists as well.
        /// </summary>
        public System.Collections.Generic.List<OrgStructureUserEmployeeDto> OrgStructureUserEmployeeList { get; set; }
        public System.Collections.Generic.List<OrgStructureUserPrivilegeDto> OrgStructureUserPrivilegeList { get; set; }
    }
}
