/*
 * Describes one registration field option as a node in a tree: each option carries its parent id,
 * tree level and sort order, and holds its child options in childrens.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

namespace OnsiteClient.Entity.AddAttendee
{
    public class RegFieldOptionViewModel
    {
        public RegFieldOptionViewModel()
        {
            // The list starts empty rather than null, so a new option's children can be added or
            // looped over without a null check; the public setter can still replace it with null.
            childrens = new List<RegFieldOptionViewModel>();
        }
        public string id { get; set; }

        public string topOrgId { get; set; }

        public string businessId { get; set; }

        public string parentId { get; set; }

        public int treeLevel { get; set; }

        public string code { get; set; }

        public string optionDescribe { get; set; }

        public string optionDescribeEn { get; set; }

        public int sortId { get; set; }

        public string sourceId { get; set; }

        public bool enableText { get; set; }

        public List<RegFieldOptionViewModel> childrens { get; set; }

    }

}
