/*
 * Carries an organization category: its names, an optional priority, the font size and colours it
 * is drawn with, and a byte flag for showing it in the org chart, plus its audit stamp.
 */
namespace Models.BasicData
{
    /// <summary>A category (level) of organization units; CreatedBy … ModificationDate are its audit stamp.</summary>
    public class OrganizationCategoryDto
    {
        public int? OrganizationCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? priority { get; set; }
        public int FontSize { get; set; }
        public string Color { get; set; }
        public string FontColor { get; set; }
        /// <summary>
        /// A byte here, while OrganizationStructureDto has a field of the same name typed int?.
        /// </summary>
        public byte ViewInOrgChart { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModificationDate { get; set; }
    }
}
