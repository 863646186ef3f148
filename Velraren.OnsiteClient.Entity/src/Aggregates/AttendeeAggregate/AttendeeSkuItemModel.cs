/*
 * Models an attendee's SKU items. Each AttendeeSkuItemModel carries the SKU's quantity and
 * written-off total as decimals, plus a list of AttendeeSkuItemOrder entries with per-order
 * quantity, status and write-off figures.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class AttendeeSkuItemModel
    {
        public String SkuId { get; set; }

        public String SkuName { get; set; }

        public decimal Quantity { get; set; }

        public decimal WriteOffTotal { get; set; }

        /// <summary>
        /// No default list is created, so this stays null until assigned.
        /// </summary>
        public List<AttendeeSkuItemOrder> Orders { get; set; }
    }

    public class AttendeeSkuItemOrder {
   
        public String OrderId { get; set; }
        
   
        public String ItemType { get; set; }
     
        public String ItemSkuId { get; set; }
        
        public String ItemSkuName { get; set; }
      
        public decimal ItemQuantity { get; set; }

     
      
        public String Status { get; set; }
      
        public String WriteOffStatus { get; set; }
      
        public decimal WriteOffQuantity { get; set; }
    }
}
