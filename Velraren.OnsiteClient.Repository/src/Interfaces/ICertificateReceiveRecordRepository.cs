/*
 * Declares storage for certificate receive records: batch save per bvent, lookup by certificate
 * id, and a paged search limited to given certificate attendee ids and keywords.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository.Interfaces
{
    public interface ICertificateReceiveRecordRepository : IRepository<CertificateReceiveRecord>
    {
        /// <summary>
        /// isFullSync separates a full sync from an incremental one; the saved records are
        /// returned.
        /// </summary>
        Task<List<CertificateReceiveRecord>> BatchSaveCertificateReceiveRecordsAsync(string bventId, List<CertificateReceiveRecord> records, bool isFullSync);

        Task<CertificateReceiveRecord> GetRecordByCertificateIdAsync(string bventId, string certificateId);

        Task<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync(int pageNo, int pageSize, string bventId, List<string> certificateAttendeeIds, string keyWords);
    }
}
