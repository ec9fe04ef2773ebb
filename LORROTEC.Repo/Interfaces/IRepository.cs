using System.Collections.Generic;
using System.Threading.Tasks;

namespace LORROTEC.Repo.Interfaces
{
    /// <summary>
    /// The save, load and list set that the repositories of one entity share.
    /// </summary>
    public interface IRepository<T>
    {
        Task<(int? Id, string Message)> Create(T entity);
        Task<(int? Id, string Message)> Update(T entity);
        Task<(int? Id, string Message)> Delete(object entity, int? MenuId = null, decimal? Amount = null);
        Task<T> Get(object entity);
        Task<List<T>> GetAll();
    }
}
