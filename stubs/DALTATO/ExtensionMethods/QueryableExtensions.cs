// Stand-in for the maker's DALTATO.ExtensionMethods: conditional filters.
using System;
using System.Linq;
using System.Linq.Expressions;

namespace DALTATO.ExtensionMethods
{
    public static class QueryableExtensions
    {
        /// <summary>Applies the predicate only when the condition holds.</summary>
        public static IQueryable<T> WhereIf<T>(this IQueryable<T> query, bool condition, Expression<Func<T, bool>> predicate)
            => condition ? query.Where(predicate) : query;
    }
}
