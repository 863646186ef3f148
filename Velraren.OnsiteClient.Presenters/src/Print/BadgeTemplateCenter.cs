/*
 * Keeps an in-memory cache of badge templates for each event and picks which templates apply to a
 * given attendee. InitializeAsync or ResetAll loads an event's list; Refresh and Remove then edit
 * that same list in place, and the lookup methods read it. GetAttendeeTemplates passes each
 * filtered template to IsMathConditionByAttendee. That method turns every condition into one
 * boolean and joins the booleans with AND or OR. All state is the one dictionary keyed by event
 * id, so every method except InitializeAsync only sees events that have been loaded first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Model.Interfaces;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public class BadgeTemplateCenter : IBadgeTemplateCenter
    {
        private readonly IBadgeTemplateModel _badgeTemplateModel;
        private readonly IAttendeeModel _attendeeModel;

        /// <summary>
        /// Maps an event id to the list of templates loaded for it. Only the dictionary is
        /// concurrent: the lists inside it are plain List instances that the methods below change
        /// directly.
        /// </summary>
        private readonly ConcurrentDictionary<string, List<BadgeTemplate>> _templates = new ConcurrentDictionary<string, List<BadgeTemplate>>();
        public BadgeTemplateCenter(IBadgeTemplateModel badgeTemplateModel, IAttendeeModel attendeeModel)
        {
            this._badgeTemplateModel = badgeTemplateModel;
            this._attendeeModel = attendeeModel;
        }

        public async Task InitializeAsync(string bventId)
        {
            // ConfigureAwait(false) lets the rest of the method run on any thread, so the only
            // state it touches is the concurrent dictionary.
            var designs = await this._badgeTemplateModel.GetBventBadgeTemplatesAsync(bventId, "").ConfigureAwait(false);
            // On the first load the fetched list itself becomes the cached list. On later loads
            // ResetAll refills the existing list, so callers already holding it from
            // GetAllCardDesigns see the new contents.
            if (!_templates.ContainsKey(bventId))
            {
                _templates.GetOrAdd(bventId, designs);
            }
            else
            {
                this.ResetAll(bventId, designs);
            }
        }

        /// <summary>
        /// Applies each template in turn through the single-template overload, so the same rules
        /// hold: an event that isn't loaded is skipped, and a null item throws partway through.
        /// </summary>
        public void Refresh(string bventId, IList<BadgeTemplate> templates)
        {
            foreach (var badgeTemplate in templates)
            {
                Refresh(bventId, badgeTemplate);
            }
        }

        /// <summary>
        /// Inserts the template or replaces the one with the same Id, but only for an event that is
        /// already cached; otherwise it returns without effect.
        /// </summary>
        public void Refresh(string bventId, BadgeTemplate design)
        {
            if (string.IsNullOrWhiteSpace(bventId)) throw new ArgumentNullException(nameof(bventId));
            if (design == null) throw new ArgumentNullException(nameof(design));

            if (_templates.TryGetValue(bventId, out var designs))
            {
                var badgeTemplate = designs.FirstOrDefault(t => t.Id == design.Id);
                // Only the first template with a matching Id is removed. The replacement is then
                // appended, so an updated template moves to the end of the list.
                if (badgeTemplate != null) designs.Remove(badgeTemplate);

                designs.Add(design);
            }
        }

        /// <summary>
        /// Removes the first template whose Id equals templateId. It does nothing when the event
        /// isn't cached or no Id matches.
        /// </summary>
        public void Remove(string bventId, string templateId)
        {
            if (string.IsNullOrWhiteSpace(bventId)) throw new ArgumentNullException(nameof(bventId));

            if (_templates.TryGetValue(bventId, out var designs))
            {
                var badgeTemplate = designs.FirstOrDefault(t => t.Id == templateId);
                if (badgeTemplate != null) designs.Remove(badgeTemplate);
            }
        }

        /// <summary>
        /// Always returns a new list, which is empty for an unknown event. Templates without
        /// UseFilterCondition, or without any conditions, are never returned, even though they stay
        /// in the cache.
        /// </summary>
        public List<BadgeTemplate> GetAttendeeTemplates(string bventId, Attendee attendee)
        {
            var templates = new List<BadgeTemplate>();

            if (_templates.TryGetValue(bventId, out var designs))
            {
                var allCardDesigns = designs.Where(all => all.UseFilterCondition)
                    .ToList();

                if (allCardDesigns != null && allCardDesigns.Any())
                {
                    foreach (var template in allCardDesigns)
                    {
                        if (template.Conditions != null && template.Conditions.Any())
                        {
                            if (this.IsMathConditionByAttendee(attendee, template, template.Conditions))
                            {
                                templates.Add(template);
                            }
                        }
                    }
                }
            }

            return templates;
        }

        /// <summary>
        /// Returns false at once on any condition it can't evaluate: no DataType, a field that
        /// isn't an Attendee property, or a value that is blank or won't parse. One bad condition
        /// therefore rejects the template even under OR logic. Otherwise each condition adds
        /// exactly one boolean to matches.
        /// </summary>
        public bool IsMathConditionByAttendee(Attendee attendee, BadgeTemplate template, List<BadgeTempCondition> Conditions)
        {
            if (template == null || Conditions == null || !Conditions.Any()) return false;

            // Gets the public properties of Attendee, so FieldName must exactly match a property
            // name, case included.
            var properties = typeof(Attendee).GetProperties();
            var matches = new List<bool>();

            foreach (var setting in Conditions)
            {
                if (string.IsNullOrWhiteSpace(setting.DataType))
                {
                    return false;
                }

                var field = setting.FieldName;
                if (!properties.Any(p => p.Name == field))
                {
                    return false;
                }

                // A null field value becomes "", and anything else is trimmed. FieldValue is not
                // trimmed, so in the generic EQ case "A " never equals "A".
                var attendeeValue = "";
                var value = attendee.GetAttendeeFieldValue(setting.FieldName);
                if (value != null)
                {
                    attendeeValue = value.ToString().Trim();
                }

                switch (setting.FieldAction)
                {
                    // The literal "[]" counts as empty, as do null and whitespace.
                    case "IsEmpty":
                        matches.Add(string.IsNullOrWhiteSpace(attendeeValue) || attendeeValue == "[]");
                        break;
                    case "NotEmpty":
                        matches.Add(!string.IsNullOrWhiteSpace(attendeeValue) && attendeeValue != "[]");
                        break;
                    case "EQ":
                        if (setting.FieldName == "BventId")
                        {
                            // FieldValue is a '|'-separated list, e.g. "e1|e2". It matches if any
                            // entry in the attendee's BventList has one of those ids and Status
                            // "6".
                            var bventIds = setting.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            matches.Add(attendee.BventList.Any(x => bventIds.Contains(x.BventId) && x.Status == "6"));
                        }
                        else if (setting.FieldName == "AttendeeOrganizationTypeId")
                        {
                            var organizationType = setting.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            matches.Add(organizationType.Contains(attendee.AttendeeOrganizationTypeId));
                        }
                        else if (setting.FieldName == "PrintCount")
                        {
                            // FieldValue "100" means PrintCount above 1, "1" means above 0, and
                            // any other value means 0 or less. A null PrintCount fails every
                            // branch, because the HasValue check and the lifted comparison are
                            // both false.
                            if (setting.FieldValue == "100")
                            {
                                matches.Add(attendee.PrintCount > 1 && attendee.PrintCount.HasValue);
                            }
                            else
                            {
                                matches.Add(setting.FieldValue == "1" ? (attendee.PrintCount > 0 && attendee.PrintCount.HasValue)
                                    : (attendee.PrintCount <= 0 && attendee.PrintCount.HasValue));
                            }
                        }
                        else if (setting.FieldName == "RfidCode")
                        {
                            // FieldValue "1" requires a non-blank RfidCode; any other value
                            // requires it to be blank.
                            matches.Add(setting.FieldValue == "1" ? !string.IsNullOrWhiteSpace(attendee.RfidCode)
                                : string.IsNullOrWhiteSpace(attendee.RfidCode));
                        }
                        else if (setting.FieldName == "AttendeeTypeId")
                        {
                            if (string.IsNullOrWhiteSpace(setting.FieldValue)) return false;
                            var attendeeTypeIds = setting.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            // The listed values are compared against the attendee's
                            // AttendeeTypeName, not against a type id property. For example,
                            // "Guest|Staff" matches an attendee whose AttendeeTypeName is "Staff".
                            matches.Add(attendeeTypeIds.Any(x => x == attendee.AttendeeTypeName));
                        }
                        else if (setting.FieldName == "TicketId")
                        {
                            if (string.IsNullOrWhiteSpace(setting.FieldValue)) return false;
                            var ticketTypeIds = setting.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            // Same as the branch above, but against TicketName: any listed value
                            // equal to it is a match.
                            matches.Add(ticketTypeIds.Any(x => x == attendee.TicketName));
                        }
                        else if (setting.FieldName == "AttendeeRole")
                        {
                            if (string.IsNullOrWhiteSpace(setting.FieldValue)) return false;
                            var inValues = setting.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                            // Selects the AttendeeRoles entries whose Value is in the list. The
                            // attendee matches when its AttendeeRole, formatted as a string,
                            // equals one of those entries' Key.
                            var match = DefaultConstant.AttendeeRoles
                                .Where(x => inValues.Contains(x.Value));

                            matches.Add(match != null && match.Any(x => x.Key == $"{attendee.AttendeeRole}"));
                        }
                        else
                        {
                            // Fields with no special case use plain ordinal string equality
                            // against the trimmed attendee value.
                            matches.Add(setting.FieldValue == attendeeValue);
                        }
                        break;
                    case "NotEq":
                        // Mirrors the EQ PrintCount rules with the results flipped, except that a
                        // null PrintCount is still false here rather than true.
                        if (setting.FieldName == "PrintCount")
                        {
                            if (setting.FieldValue == "100")
                            {
                                matches.Add(attendee.PrintCount <= 1 && attendee.PrintCount.HasValue);
                            }
                            else
                            {
                                matches.Add(setting.FieldValue == "1" ? (attendee.PrintCount <= 0 && attendee.PrintCount.HasValue)
                                    : (attendee.PrintCount > 0 && attendee.PrintCount.HasValue));
                            }
                        }
                        else if (setting.FieldName == "RfidCode")
                        {
                            matches.Add(setting.FieldValue == "1" ? string.IsNullOrWhiteSpace(attendee.RfidCode)
                                : !string.IsNullOrWhiteSpace(attendee.RfidCode));
                        }
                        else if (setting.FieldName == "AttendeeTypeId")
                        {
                            if (string.IsNullOrWhiteSpace(setting.FieldValue)) return false;
                            var attendeeTypeIds = setting.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            matches.Add(!attendeeTypeIds.Any(x => x == attendee.AttendeeTypeName));
                        }
                        else if (setting.FieldName == "TicketId")
                        {
                            if (string.IsNullOrWhiteSpace(setting.FieldValue)) return false;
                            var ticketTypeIds = setting.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            matches.Add(!ticketTypeIds.Any(x => x == attendee.TicketName));
                        }
                        else if (setting.FieldName == "AttendeeRole")
                        {
                            if (string.IsNullOrWhiteSpace(setting.FieldValue)) return false;
                            var notInValues = setting.FieldValue.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                            var match = DefaultConstant.AttendeeRoles
                                .Where(x => notInValues.Contains(x.Value));

                            // True when the attendee's role key is not among the roles whose Value
                            // is listed.
                            matches.Add(match != null && !match.Any(x => x.Key == $"{attendee.AttendeeRole}"));
                        }
                        else
                        {
                            // Exact string inequality, so an attendee with no value ("") passes
                            // any non-empty FieldValue.
                            matches.Add(setting.FieldValue != attendeeValue);
                        }
                        break;
                    case "LiftLike":
                        // Prefix test using the default culture-sensitive StartsWith. An empty
                        // attendee value never matches.
                        matches.Add(!string.IsNullOrWhiteSpace(attendeeValue) && attendeeValue.StartsWith(setting.FieldValue));
                        break;
                    case "LIKE":
                        matches.Add(!string.IsNullOrWhiteSpace(attendeeValue) && attendeeValue.Contains(setting.FieldValue));
                        break;
                    case "NotLIKE":
                        // A blank attendee value gives false here too, so "not like" does not
                        // match attendees with no value.
                        matches.Add(!string.IsNullOrWhiteSpace(attendeeValue) && !attendeeValue.Contains(setting.FieldValue));
                        break;
                    // Only Numeric, Date, DateTime and Time conditions can be compared. Any other
                    // DataType rejects the template instead of adding false.
                    case "GTEq":
                        if (string.IsNullOrWhiteSpace(setting.FieldValue)) return false;
                        if (setting.DataType != "Numeric" && setting.DataType != "Date" && setting.DataType != "DateTime" && setting.DataType != "Time")
                        {
                            return false;
                        }

                        if (setting.DataType == "Numeric")
                        {
                            // Both sides must parse as long. For example, an attendee value of
                            // "12" against FieldValue "10" adds true, while "12.5" rejects the
                            // whole template.
                            if (long.TryParse(attendeeValue, out var attendeeNumeric) && long.TryParse(setting.FieldValue, out var templateNumeric))
                            {
                                matches.Add(attendeeNumeric >= templateNumeric);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (setting.DataType == "Date" || setting.DataType == "DateTime" || setting.DataType == "Time")
                        {
                            // Get the DateTime object
                            var success1 = DateTime.TryParse(attendeeValue, out DateTime attendeeDateTime);
                            // Both values are parsed with DateTime.TryParse using the current
                            // culture. Date, DateTime and Time are handled the same way, comparing
                            // full DateTime values.
                            var success2 = DateTime.TryParse(setting.FieldValue, out DateTime dateTime);
                            if (success1 && success2)
                            {
                                matches.Add(attendeeDateTime >= dateTime);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        break;
                    // Mirror of GTEq with <=, including the same early rejection for a blank
                    // value, an unsupported DataType or a parse failure.
                    case "LTEq":
                        if (string.IsNullOrWhiteSpace(setting.FieldValue)) return false;
                        if (setting.DataType != "Numeric" && setting.DataType != "Date" && setting.DataType != "DateTime" && setting.DataType != "Time")
                        {
                            return false;
                        }
                        if (setting.DataType == "Numeric")
                        {
                            if (long.TryParse(attendeeValue, out var attendeeNumeric) && long.TryParse(setting.FieldValue, out var templateNumeric))
                            {
                                matches.Add(attendeeNumeric <= templateNumeric);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (setting.DataType == "Date" || setting.DataType == "DateTime" || setting.DataType == "Time")
                        {
                            // Get the DateTime object
                            var success1 = DateTime.TryParse(attendeeValue, out DateTime attendeeDateTime);
                            var success2 = DateTime.TryParse(setting.FieldValue, out DateTime dateTime);
                            if (success1 && success2)
                            {
                                matches.Add(attendeeDateTime <= dateTime);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        break;
                    case "BETWEEN":
                        // A blank attendee value rejects the template here, while GTEq and LTEq
                        // leave that case to the parse.
                        if (string.IsNullOrWhiteSpace(attendeeValue)) return false;
                        if (string.IsNullOrWhiteSpace(setting.FieldValue) || !setting.FieldValue.Contains("||")) return false;
                        if (setting.DataType != "Numeric" && setting.DataType != "Date" && setting.DataType != "DateTime" && setting.DataType != "Time")
                        {
                            return false;
                        }

                        // FieldValue holds both bounds separated by "||". "10||20" gives two
                        // bounds, but "10||" or "||20" give only one after empty entries are
                        // removed, so the template is rejected.
                        var fieldValues = setting.FieldValue.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                        if (fieldValues.Length != 2)
                        {
                            return false;
                        }
                        if (setting.DataType == "Numeric")
                        {
                            if (long.TryParse(fieldValues[0], out var lefNumeric) && long.TryParse(fieldValues[1], out var rightNumeric) && long.TryParse(attendeeValue, out var attendeeNumeric))
                            {
                                // Both bounds are inclusive: with "10||20", values 10, 15 and 20
                                // match and 21 does not.
                                matches.Add(lefNumeric <= attendeeNumeric && attendeeNumeric <= rightNumeric);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (setting.DataType == "Date" || setting.DataType == "DateTime" || setting.DataType == "Time")
                        {
                            // Get the DateTime object
                            var success1 = DateTime.TryParse(fieldValues[0], out DateTime lefDateTime);
                            // Both bounds and the attendee value must parse as DateTime; the range
                            // is inclusive at both ends.
                            var success2 = DateTime.TryParse(fieldValues[1], out DateTime rightDateTime);
                            var success3 = DateTime.TryParse(attendeeValue, out DateTime attendeeDateTime);
                            if (success1 && success2 && success3)
                            {
                                matches.Add(lefDateTime <= attendeeDateTime && attendeeDateTime <= rightDateTime);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        break;
                }
            }

            // An unrecognised FieldAction adds nothing, so a template whose actions are all
            // unrecognised ends up with no entries and returns false.
            if (matches.Any())
            {
                // With the AND code every condition must hold; any other ConditionLogicType means
                // OR. For example, [true, false] gives false under AND and true under OR.
                if (template.ConditionLogicType == (ConditionLogicType.And).Code)
                {
                    return matches.All(p => p);
                }
                return matches.Any(p => p);
            }
            return false;
        }

        /// <summary>
        /// Returns the cached list itself, not a copy. Changes the caller makes to it change the
        /// cache, and later Refresh or ResetAll calls show up in it.
        /// </summary>
        public IList<BadgeTemplate> GetAllCardDesigns(string bventId)
        {
            if (_templates.TryGetValue(bventId, out var designs))
            {
                return designs;
            }
            return new List<BadgeTemplate>();
        }

        /// <summary>
        /// Returns null when the event isn't cached or no template has that Id; if several share an
        /// Id, the first one is returned.
        /// </summary>
        public BadgeTemplate GetBadgeTemplateById(string bventId, string designId)
        {
            if (_templates.TryGetValue(bventId, out var designs))
            {
                return designs.FirstOrDefault(t => t.Id == designId);
            }
            return null;
        }

        public void ResetAll(string bventId, IList<BadgeTemplate> templates)
        {
            // For a new event, a copy of templates is stored. For an existing event, the update
            // delegate gets the current list (named newDesigns), clears it and refills it from
            // templates, so the same list instance stays in the dictionary.
            _templates.AddOrUpdate(bventId, templates.ToList(), (bid, newDesigns) =>
            {
                newDesigns.Clear();
                newDesigns.AddRange(templates);
                return newDesigns;
            });
        }
    }
}
