/*
 * Builds de-duplicated, sorted lists of bvent fields for onsite display. The registration-field
 * methods take fields from Settings.SelectedBvent when it holds any and otherwise fetch them from
 * IBventClientApi. Fields bound to a registration path are then kept once per FieldName and given
 * the display name of the matching unbound base field. The process-type method always queries the
 * server and applies only the IsUsed, duplicate and hidden-name filters.
 */
namespace Velraren.OnsiteClient.Model
{
    using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
    using Velraren.OnsiteClient.AppInfrastructure.Extensions;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    using Velraren.OnsiteClient.Model.Interfaces;
    using Velraren.OnsiteClient.Model.WebApiClient;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using global::WebApiClient;

    public class BventFieldModel : AbstractModelBase<BventField>, IBventFieldModel
    {
        /// <summary>
        /// A call with only bventId binds to this overload, because C# prefers the candidate that
        /// needs no omitted optional arguments.
        /// </summary>
        public async Task<List<BventField>> GetRegFieldsAsync(string bventId)
        {
            // A null, empty or whitespace id returns an empty list without reading the cache or
            // calling the server.
            if (string.IsNullOrWhiteSpace(bventId))
            {
                return new List<BventField>();
            }

            // The cached fields are used whenever any are present, without checking that they
            // belong to bventId.
            IEnumerable<BventField> bventFields = Settings.SelectedBvent?.BventFields;
            if (bventFields == null || !bventFields.Any())
            {
                bventFields = await HttpApi.Resolve<IBventClientApi>().GetBventFieldsAsync(bventId).ConfigureAwait(false);
            }

            // Bound fields can be in any state of IsUsed, but base fields count only when IsUsed
            // is true.
            var bindingFields = bventFields.Where(p => !string.IsNullOrEmpty(p.RegPathId));
            var baseFields = bventFields.Where(p => string.IsNullOrEmpty(p.RegPathId) && p.IsUsed);
            var dicFieldNames = new Dictionary<string, BventField>();
            foreach (var f in bindingFields)
            {
                // The first bound field with a given FieldName wins, and names listed in
                // OnsiteAttendeeNotShowFields are never returned.
                if (!dicFieldNames.ContainsKey(f.FieldName) && !BventFieldExt.OnsiteAttendeeNotShowFields.ContainsKey(f.FieldName))
                {
                    var baseField = baseFields.FirstOrDefault(p => p.FieldName == f.FieldName);
                    if (baseField != null)
                    {
                        // This sets DisplayName on the field object itself, which may be the
                        // instance held in Settings.SelectedBvent.
                        f.DisplayName = baseField.DisplayName;
                    }
                    dicFieldNames.Add(f.FieldName, f);
                }
            }

            // Example: bound A(p1, SortId 2), bound A(p2, SortId 1), bound B(p1, SortId 3) and
            // used unbound A named "Name" give [A from p1 renamed "Name", B].
            return dicFieldNames.Values.OrderBy(p => p.SortId).ToList();
        }

        /// <summary>
        /// Unlike the first overload, this one does not check bventId for blanks before using it.
        /// </summary>
        public async Task<List<BventField>> GetRegFieldsAsync(string bventId, string regPathid = "")
        {
            IEnumerable<BventField> bventFields = Settings.SelectedBvent?.BventFields;
            if (bventFields == null || !bventFields.Any())
            {
                bventFields = await HttpApi.Resolve<IBventClientApi>().GetBventFieldsAsync(bventId).ConfigureAwait(false);
            }

            var bindingFields = bventFields.Where(p => !string.IsNullOrEmpty(p.RegPathId));
            // A non-blank regPathid keeps only fields of that path; when it is blank, fields from
            // every path are merged.
            if (!string.IsNullOrWhiteSpace(regPathid))
            {
                bindingFields = bindingFields.Where(p => p.RegPathId == regPathid);
            }

            var baseFields = bventFields.Where(p => string.IsNullOrEmpty(p.RegPathId) && p.IsUsed);
            var dicFieldNames = new Dictionary<string, BventField>();
            foreach (var f in bindingFields)
            {
                if (!dicFieldNames.ContainsKey(f.FieldName) && !BventFieldExt.OnsiteAttendeeNotShowFields.ContainsKey(f.FieldName))
                {
                    var baseField = baseFields.FirstOrDefault(p => p.FieldName == f.FieldName);
                    if (baseField != null)
                    {
                        f.DisplayName = baseField.DisplayName;
                    }
                    dicFieldNames.Add(f.FieldName, f);
                }
            }

            return dicFieldNames.Values.OrderBy(p => p.SortId).ToList();
        }


        public async Task<List<BventField>> GetBventFieldsByProcessTypeAsync(string processType)
        {
            // There is no cache lookup here, so every call makes a request.
            var bventFields = await HttpApi.Resolve<IBventClientApi>().GetBventFieldsByProceeTypeAsync(processType).ConfigureAwait(false);

            // A null or empty response falls through to the empty list.
            if (bventFields != null && bventFields.Any())
            {
                var dicFieldNames = new Dictionary<string, BventField>();
                foreach (var f in bventFields)
                {
                    // Unused fields are skipped before de-duplication, so a later used field with
                    // the same name can still be chosen.
                    if (!f.IsUsed)
                    {
                        continue;
                    }

                    // RegPathId is not considered here, and no display name is copied from base
                    // fields.
                    if (!dicFieldNames.ContainsKey(f.FieldName) && !BventFieldExt.OnsiteAttendeeNotShowFields.ContainsKey(f.FieldName))
                    {
                        dicFieldNames.Add(f.FieldName, f);
                    }
                }

                return dicFieldNames.Values.OrderBy(p => p.SortId).ToList();
            }
            return new List<BventField>();
        }
    }
}
