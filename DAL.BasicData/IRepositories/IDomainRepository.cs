/*
 * Write contract shared by the repositories; it is contravariant, so a base-type implementation
 * can stand in for a derived type.
 */
namespace DAL.BasicData.IRepositories
{
    public interface IDomainRepository<in T, in TKey>
    {
        void Add(T entity);
        void Edit(T entity);
        void Remove(TKey id);
    }
}
