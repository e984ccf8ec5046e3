/*
 * A named group with an integer range from RangeFrom to RangeTo, linked to organization structures
 * through OrganizationStructureAndGroups rows, with a create/modify audit stamp.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class OrganizationGroup
    {
        public int OrganizationGroupCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public CreateModify Audit { get; set; }
        public ICollection<OrganizationStructureAndGroups> OrganizationStructureAndGroups { get; set; }
    }
}
