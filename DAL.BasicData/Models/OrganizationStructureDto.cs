/*
 * Carries an organization unit: its Id and code, English and Arabic names and nicknames, parent
 * Id, category with that category's font size and chart flag, group links and audit stamp.
 * CreateFactory builds a new unit from imported values and sets its nicknames to its names.
 */
using System;
using System.Collections.Generic;

namespace Models.BasicData
{
    /// <summary>An organization unit; CreatedBy … ModificationDate are its audit stamp.</summary>
    public class OrganizationStructureDto
    {
        /// <summary>
        /// CreateFactory leaves this null, as well as ModifiedBy, ModificationDate,
        /// CategoryFontSize and ViewInOrgChart.
        /// </summary>
        public int? OrganizationStructureId { get; set; }
        public int OrganizationStructureCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Nickname { get; set; }
        public string Arabic_Nickname { get; set; }
        public int? ParentId { get; set; }
        public int? OrganizationCategoryCode { get; set; }
        public int? CategoryFontSize { get; set; }
        public int? ViewInOrgChart { get; set; }
        /// <summary>
        /// This stays null, not an empty list, on units built by CreateFactory.
        /// </summary>
        public List<OrganizationStructureAndGroupsDto> OrganizationStructureAndGroups { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        /// <summary>A unit imported from a legacy level; its names stand as its nicknames too.</summary>
        public static OrganizationStructureDto CreateFactory(int code, string name, string arabicName, int parentId, int userCode, DateTime date, int organizationCategoryId)
        {
            // For example, code 5 with name "Sales" gives Nickname "Sales" too, and ParentId
            // always gets a value here.
            return new OrganizationStructureDto
            {
                OrganizationStructureCode = code,
                Name = name,
                Arabic_Name = arabicName,
                Nickname = name,
                Arabic_Nickname = arabicName,
                ParentId = parentId,
                OrganizationCategoryCode = organizationCategoryId,
                CreatedBy = userCode,
                CreationDate = date
            };
        }
    }
}
