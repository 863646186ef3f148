/*
 * Looks up DataTransferStatus entities for a bvent, either all of them or the single one matching
 * a data type string.
 */
using Velraren.OnsiteClient.Entity;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface IDataTransferStatusRepository : IRepository<DataTransferStatus>
    {
        Task<List<DataTransferStatus>> GetBventDataTransferStatusAsync(string bventId);
        Task<DataTransferStatus> GetTransferStatusByDataTypeAsync(string bventId, string dataType);
    }
}
