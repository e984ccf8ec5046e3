namespace Models.BasicData
{
    /// <summary>The link of an organization unit to a group, with the group's manager of the unit.</summary>
    public class OrganizationStructureAndGroupsDto
    {
        public int OrganizationStructureAndGroupsCode { get; set; }
        public int OrganizationStructureId { get; set; }
        public int OrganizationGroupCode { get; set; }
        public int ManagerCode { get; set; }
    }
}
