namespace Models.BasicData
{
    /// <summary>An organization unit a user may reach.</summary>
    public class OrgStructureUserPrivilegeDto
    {
        public int SecurityUserCode { get; set; }
        public int OrganizationStructureCode { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreationDate { get; set; }
    }
}
