namespace Models.Workflow.BasicData.Dto
{
    /// <summary>One entry of a lookup list: its code and its names.</summary>
    public class LookupDto
    {
        public int LookupCode { get; set; }
        public string LookupName { get; set; }
        public string LookupNameAr { get; set; }
    }
}
