/*
 * Wraps a single string Id for an exhibitor member image.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
   public class ExhibitorMemberImage
    {
        public String Id { get; set; }
    }
}
