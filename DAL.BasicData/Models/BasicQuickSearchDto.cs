using DALTATO.ExtensionMethods.Paging;

namespace Models.BasicData
{
    /// <summary>A quick text search over names, one page at a time.</summary>
    public class BasicQuickSearchDto
    {
        public bool IsQuickSearch { get; set; }
        public string SrchQuickSearch { get; set; }
        public PagingRequest PagingRequest { get; set; }
    }
}
