/*
 * Organization levels as enum values running consecutively from 68 (Org4 is 74).
 */
namespace DAL.BasicData
{
    public enum AddOrganizationStructureFrom
    {
        Default=68,
        Org9,
        Org8,
        Org7,
        Org6,
        Org5,
        Org4
    }
}
