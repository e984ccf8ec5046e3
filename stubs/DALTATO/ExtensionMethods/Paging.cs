// Stand-in for the maker's DALTATO.ExtensionMethods.Paging: one page of a query and the page request.
using System.Collections.Generic;
using System.Linq;

namespace DALTATO.ExtensionMethods.Paging
{
    public class PagingRequest
    {
        /// <summary>1-based page number.</summary>
        public int PageNumber { get; set; } = 1;
        public int PageSize { get; set; } = 10;
    }

    public class PagingResult<T>
    {
        public List<T> Items { get; set; } = new List<T>();
        public int TotalCount { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }

        /// <summary>Rows on this page.</summary>
        public int Count => Items?.Count ?? 0;
    }

    public static class PagingExtensions
    {
        /// <summary>Runs the query for one page; no request means every row on one page.</summary>
        public static PagingResult<T> ToPagingResult<T>(this IQueryable<T> query, PagingRequest request)
        {
            var total = query.Count();
            if (request == null || request.PageSize <= 0)
                return new PagingResult<T> { Items = query.ToList(), TotalCount = total, PageNumber = 1, PageSize = total };
            var page = request.PageNumber < 1 ? 1 : request.PageNumber;
            return new PagingResult<T>
            {
                Items = query.Skip((page - 1) * request.PageSize).Take(request.PageSize).ToList(),
                TotalCount = total,
                PageNumber = page,
                PageSize = request.PageSize
            };
        }
    }
}
