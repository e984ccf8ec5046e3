/*
 * A category of organization structures with its org-chart display style (colors, font size).
 * ViewInOrgChart is a byte flag and priority is an int, and the category carries a create/modify
 * audit stamp.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class OrganizationCategory
    {
        public int OrganizationCategoryCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Color { get; set; }
        public string FontColor { get; set; }
        public int FontSize { get; set; }
        public string Name { get; set; }
        public byte ViewInOrgChart { get; set; }
        public int priority { get; set; }
        public CreateModify Audit { get; set; }
        public ICollection<OrganizationStructure> OrganizationStructures { get; set; }
    }
}
