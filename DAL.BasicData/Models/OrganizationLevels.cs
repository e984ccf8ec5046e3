namespace Models.BasicData
{
    /// <summary>
    /// The level an organization structure is imported from, numbered as the AddOrganizationStructureFrom setting:
    /// Location is its Default (68), and the levels after it stand at Org9 (69) to Org4 (74).
    /// </summary>
    public enum OrganizationLevels
    {
        Location = 68,
        Division,
        Department,
        Section,
        Org6,
        Org5,
        Org4
    }
}
