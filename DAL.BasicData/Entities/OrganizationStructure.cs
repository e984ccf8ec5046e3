/*
 * A node of the organization structure with a nullable ParentId to another node, an optional
 * category and its group links.
 */
using System;
using System.Collections.Generic;

namespace DAL.BasicData.Entities
{
    public class OrganizationStructure
    {
        public int OrganizationStructureId { get; set; }
        public string Arabic_Name { get; set; }
        public string Arabic_Nickname { get; set; }
        public string Name { get; set; }
        public string Nickname { get; set; }
        public int? OrganizationCategoryCode { get; set; }
        /// <summary>
        /// This code is separate from OrganizationStructureId. The user-employee and privilege
        /// links refer to this code, while the group links use the Id.
        /// </summary>
        public int OrganizationStructureCode { get; set; }
        public int? ParentId { get; set; }
        public CreateModify Audit { get; set; }
        public OrganizationCategory OrganizationCategory { get; set; }
        public ICollection<OrganizationStructureAndGroups> OrganizationStructureAndGroups { get; set; }
    }
}
