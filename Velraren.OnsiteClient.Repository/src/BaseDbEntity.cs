/*
 * Base entity whose string Id is marked as the primary key for table mapping.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Repository
{
    public class BaseDbEntity
    {
        [PrimaryKey]
        public string Id { get; set; }
    }
}
