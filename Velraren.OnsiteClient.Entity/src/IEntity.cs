/*
 * Declares the fields every stored record shares: its id, creation and last update time and user,
 * tenant, top organization and an IsDeleted flag.
 */
using System;

namespace Velraren.OnsiteClient.Entity
{
    public interface IEntity
    {
        string Id { get; set; }
        DateTime LatestUpdatedDate { get; set; }
        string LatestUpdatedUserId { get; set; }
        DateTime CreatedDate { get; set; }
        string CreatedUserId { get; set; }
        string TenantId { get; set; }
        string TopOrgId { get; set; }
        bool IsDeleted { get; set; }
    }
}
