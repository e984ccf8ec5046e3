/*
 * Carries only an HR status code, with no names.
 */
namespace Models.BasicData
{
    public class HRStatusDto
    {
        public int HRStatusCode { get; set; }
    }
}
