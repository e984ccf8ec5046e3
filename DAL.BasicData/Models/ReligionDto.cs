/*
 * Carries a religion: a byte code with its English and Arabic names.
 */
namespace Models.BasicData
{
    public class ReligionDto
    {
        public byte ReligionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
