/*
 * A religion with a byte code and English and Arabic names.
 */
namespace DAL.BasicData.Entities
{
    public class Religion
    {
        public byte ReligionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
