/*
 * Holds one check-in success message in source and formatted form, plus event-field values to
 * display and edit.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

namespace Velraren.OnsiteClient.Presenters
{
    public class CheckinSuccessDisplayFormattedResult
    {
        public string SourceDisplayText { set; get; }

        public string FormattedDisplayText { set; get; }


        public Dictionary<BventField, object> DisplayFields { set; get; }

        public Dictionary<BventField, object> EditFields { set; get; }

    }
}
