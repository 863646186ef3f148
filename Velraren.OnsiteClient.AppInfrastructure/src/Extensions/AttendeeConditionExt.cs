/*
 * Builds the attendee search filter for the local store as a tree of condition objects and renders
 * that tree to a SQL predicate string. BuildCondition assembles a top-level AND group: a fixed
 * clause that drops cancelled and denied attendees, the caller's own condition, and an OR group
 * that matches free text against several fields. ConvertToSqltext walks the group, GetFieldSql
 * renders each condition, and CovertToCondition renders each field, with SpiltToValues and
 * GetSqlValue turning raw strings into SQL literals. Any part that renders to an empty string is
 * skipped, so an unusable part drops out of the predicate without raising an error.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// Holds no state apart from the separator constant, so calls do not depend on each other or on
    /// their order.
    /// </summary>
    public static class AttendeeConditionExt
    {
        //注意。在现场客户端，为了提高界面性能，搜索结果要求只在本地搜索，所以，和公共接口保持的搜索条件存在差异
        const string _spiltStr = "|";
        /// <summary>
        /// The returned group is joined with AND and holds at least the status clause, so it never
        /// renders to an empty predicate. A null SearchCondition is left out, and the free-text
        /// group is added only when SearchQuery has non-whitespace characters.
        /// </summary>
        public static AttendeeConditionGroup BuildCondition(this Entity.Aggregates.BventAggregate.Bvent bvent,
                                                            AttendeeCondition SearchCondition,
                                                            string SearchQuery = null,
                                                            AttendeeExhibitionFilters? ExhibitionAttendeeFilter = null)
        {
            // A null bvent makes this false, so the non-exhibition field list is used.
            var isExHibitionAttendeeFilter = bvent?.IndustryType == IndustryType.Exhibition.Code;

            var conditionGroup = new AttendeeConditionGroup
            {
                GroupOperator = "AND",
                Conditions = new List<AttendeeCondition>()
            };

            // Excludes cancelled registrations and denied audits. NotEq renders as (field != value
            // OR field IS NULL), so rows with no status at all are kept.
            conditionGroup.Conditions.Add(
                    new AttendeeCondition()
                    {
                        GroupOperator = "AND",
                        FieldConditions = new List<AttendeeFieldCondition>()
                        {
                             new AttendeeFieldCondition()
                             {
                                 FieldName = "Status",
                                 FieldValue = RegStatus.Cancelled.Code,
                                 Operator = AttendeeConditionOpers.NotEq,
                                 FieldType = "Textbox"
                             },
                             new AttendeeFieldCondition()
                             {
                                 FieldName = "AuditStatus",
                                 FieldValue = AuditStatus.Denied.Code,
                                 Operator = AttendeeConditionOpers.NotEq,
                                 FieldType = "Textbox"
                             }
                        }
                    }
                );

            if (SearchCondition != null)
            {
                conditionGroup.Conditions.Add(SearchCondition);
            }

            if (!string.IsNullOrWhiteSpace(SearchQuery))
            {
                // Escaping is done once here for every search field. The Textbox LIKE path in
                // CovertToCondition adds no escaping of its own but does emit ESCAPE '/'.
                var searchQueryEscapeStr = EscapeQueryString(SearchQuery);
                // A match in any one field is enough. LIKE values are later split on the
                // separator, so a query such as "ann|bob" matches either word.
                var searchConditions = new AttendeeCondition()
                {
                    GroupOperator = "OR"
                };

                searchConditions.FieldConditions = new List<AttendeeFieldCondition>()
                {
                        new AttendeeFieldCondition()
                        {
                            // FullName and Mobile use the text as typed. Email, FullNamePY,
                            // Company and AttendeeOrganizationName use its upper-case form.
                            FieldName = "FullName",
                            FieldValue = searchQueryEscapeStr,
                            Operator = AttendeeConditionOpers.LIKE,
                            FieldType = "Textbox"
                        },
                        new AttendeeFieldCondition()
                        {
                            FieldName = "Mobile",
                            FieldValue = searchQueryEscapeStr,
                            Operator = AttendeeConditionOpers.LIKE,
                            FieldType = "Textbox"
                        },
                        new AttendeeFieldCondition()
                        {
                            FieldName = "Email",
                            FieldValue = searchQueryEscapeStr.ToUpper(),
                            Operator = AttendeeConditionOpers.LIKE,
                            FieldType = "Textbox"
                        }, new AttendeeFieldCondition()
                        {
                            FieldName = "FullNamePY",
                            FieldValue = searchQueryEscapeStr.ToUpper(),
                            Operator = AttendeeConditionOpers.LIKE,
                            FieldType = "Textbox"
                        }
                };

                // Exhibition events also search the organisation name. Company is searched in both
                // branches.
                if (isExHibitionAttendeeFilter)
                {
                    searchConditions.FieldConditions.Add(
                        new AttendeeFieldCondition()
                        {
                            FieldName = "AttendeeOrganizationName",
                            FieldValue = searchQueryEscapeStr.ToUpper(),
                            Operator = AttendeeConditionOpers.LIKE,
                            FieldType = "Textbox"
                        }
                    );
                    searchConditions.FieldConditions.Add(
                        new AttendeeFieldCondition()
                        {
                            FieldName = "Company",
                            FieldValue = searchQueryEscapeStr.ToUpper(),
                            Operator = AttendeeConditionOpers.LIKE,
                            FieldType = "Textbox"
                        });
                }
                else
                {
                    searchConditions.FieldConditions.Add(new AttendeeFieldCondition()
                    {
                        FieldName = "Company",
                        FieldValue = searchQueryEscapeStr.ToUpper(),
                        Operator = AttendeeConditionOpers.LIKE,
                        FieldType = "Textbox"
                    });
                }
                conditionGroup.Conditions.Add(searchConditions);
            }
            return conditionGroup;
        }

        /// <summary>
        /// Prefixes each LIKE wildcard and bracket with '/', the escape character declared in the
        /// LIKE clause, so these characters match literally. '/' is handled first because slashes
        /// added by a later replacement would otherwise be doubled again. Example: "a_b%" becomes
        /// "a/_b/%", and "x/y" becomes "x//y".
        /// </summary>
        private static string EscapeQueryString(string searchQuery)
        {
            var stringBuilder = new StringBuilder(searchQuery);
            string[] charArry = new string[] { "/", "[", "]", "&", "_", "(", ")", "%" };
            foreach (var item in charArry)
            {
                stringBuilder = stringBuilder.Replace(item, "/" + item);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the predicate without a WHERE keyword. It returns an empty string when the group
        /// is null or empty, when its operator is not exactly "AND" or "OR", or when every
        /// condition renders empty. No parentheses are added at this level because GetFieldSql
        /// already wraps each condition.
        /// </summary>
        public static string ConvertToSqltext(this AttendeeConditionGroup conditionGroup)
        {
            if (conditionGroup == null || conditionGroup.Conditions.Any() == false)
            {
                return "";
            }

            var groupOperator = GetGroupOperator(conditionGroup.GroupOperator);
            if (string.IsNullOrWhiteSpace(groupOperator))
            {
                return "";
            }

            var whereSqlText = "";
            List<string> sqlTexts = new List<string>();
            foreach (var item in conditionGroup.Conditions)
            {
                var sqlText = GetFieldSql(item);

                if (!string.IsNullOrWhiteSpace(sqlText))
                {
                    sqlTexts.Add(sqlText);
                }
            }
            if (sqlTexts.Count > 0)
            {
                whereSqlText = string.Join(groupOperator, sqlTexts);
            }
            return whereSqlText;
        }

        /// <summary>
        /// Renders one condition as its non-empty field predicates, joined by the condition's own
        /// operator and wrapped in parentheses, e.g. "(a AND b)". An unrecognised operator, or a
        /// condition where no field renders, gives an empty string, and ConvertToSqltext then drops
        /// the condition.
        /// </summary>
        private static string GetFieldSql(AttendeeCondition condition)
        {
            var filedSqlStr = new List<string>();
            var groupOperator = GetGroupOperator(condition.GroupOperator);
            if (string.IsNullOrWhiteSpace(groupOperator))
            {
                return "";
            }

            if (condition == null || condition.FieldConditions.Any() == false)
            {
                return "";
            }

            foreach (var item in condition.FieldConditions)
            {
                var fieldSql = CovertToCondition(item);

                if (!string.IsNullOrWhiteSpace(fieldSql))
                {
                    filedSqlStr.Add(fieldSql);
                }
            }
            if (!filedSqlStr.Any())
            {
                return "";
            }
            return "(" + string.Join(groupOperator, filedSqlStr.ToArray()) + ")";
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "and" or null yields an empty string, which
        /// callers treat as a signal to drop the group or condition. The spaces around each keyword
        /// separate the joined parts.
        /// </summary>
        private static string GetGroupOperator(string GroupOperator)
        {
            switch (GroupOperator)
            {
                case "AND":
                    return " AND ";

                case "OR":
                    return " OR ";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Renders one field test. A few pseudo-fields get fixed SQL first. Every other field goes
        /// through value conversion and then a switch on the operator. An empty result makes
        /// GetFieldSql skip the field.
        /// </summary>
        private static string CovertToCondition(AttendeeFieldCondition attendeeFieldCondition)
        {
            // The new FieldName is stored on the object passed in, so the caller's condition
            // changes too. The same holds for PrintCountStatus and RfidCodeStatus below, and a
            // renamed field no longer takes these branches if the same group is converted again.
            if (attendeeFieldCondition.FieldName == "InviteFromUserId")
            {
                attendeeFieldCondition.FieldName = "InviteName";
            }
            // PrintCountStatus becomes a fixed test on PrintCount, and the field name is emitted
            // unquoted. With EQ, "0" gives zero or NULL, "100" gives more than one, and any other
            // value gives more than zero. Any other operator gives the complementary test for the
            // same value.
            if (attendeeFieldCondition.FieldName == "PrintCountStatus")
            {
                attendeeFieldCondition.FieldName = "PrintCount";

                if (attendeeFieldCondition.Operator == AttendeeConditionOpers.EQ)
                {
                    if (attendeeFieldCondition.FieldValue == "0")
                    {
                        //未打印
                        return $" ({attendeeFieldCondition.FieldName} = 0 OR {attendeeFieldCondition.FieldName} IS NULL)";
                    }

                    if (attendeeFieldCondition.FieldValue == "100")
                    {
                        //二次及以上打印
                        return $" {attendeeFieldCondition.FieldName} > 1 ";
                    }

                    //一打印
                    return $" {attendeeFieldCondition.FieldName} > 0 ";
                }
                if (attendeeFieldCondition.FieldValue == "0")
                {
                    //已打印
                    return $" {attendeeFieldCondition.FieldName} > 0 ";
                }
                if (attendeeFieldCondition.FieldValue == "100")
                {
                    //未二次及以上打印
                    return $" ({attendeeFieldCondition.FieldName} <= 1 OR {attendeeFieldCondition.FieldName} IS NULL)";
                }

                //未一次打印
                return $" ({attendeeFieldCondition.FieldName} = 0 OR {attendeeFieldCondition.FieldName} IS NULL)";
            }

            // RfidCodeStatus works the same way on RfidCode. With EQ, "0" means empty or NULL and
            // any other value means non-empty. Other operators swap the two tests.
            if (attendeeFieldCondition.FieldName == "RfidCodeStatus")
            {
                attendeeFieldCondition.FieldName = "RfidCode";
                if (attendeeFieldCondition.Operator == AttendeeConditionOpers.EQ)
                {
                    if (attendeeFieldCondition.FieldValue == "0")
                    {
                        //未绑定
                        return $" ({attendeeFieldCondition.FieldName} = ''  OR {attendeeFieldCondition.FieldName} IS NULL)";
                    }

                    //已绑定
                    return $" ({attendeeFieldCondition.FieldName} != '' AND {attendeeFieldCondition.FieldName} IS NOT NULL) ";
                }
                if (attendeeFieldCondition.FieldValue == "0")
                {
                    //已绑定
                    return $" ({attendeeFieldCondition.FieldName} != '' AND {attendeeFieldCondition.FieldName} IS NOT NULL) ";
                }
                else
                {
                    //未绑定
                    return $" ({attendeeFieldCondition.FieldName} = ''  OR {attendeeFieldCondition.FieldName} IS NULL)";
                }
            }

            var op = attendeeFieldCondition.Operator;
            var strValues = attendeeFieldCondition.FieldValue;
            // The three status fields keep their operator. For other fields of type Select, Radio
            // or Checkbox, EQ becomes a substring LIKE and every other operator becomes NotLIKE.
            // Example: a Checkbox test EQ "A|B" becomes two LIKE terms joined by OR.
            if (attendeeFieldCondition.FieldName != "CheckinStatus"
                && attendeeFieldCondition.FieldName != "AttendStatus"
                && attendeeFieldCondition.FieldName != "Status")
            {
                if (attendeeFieldCondition.FieldType == "Select"
                    || attendeeFieldCondition.FieldType == "Radio"
                    || attendeeFieldCondition.FieldType == "Checkbox"
                    )
                {
                    op = op == AttendeeConditionOpers.EQ ? AttendeeConditionOpers.LIKE : AttendeeConditionOpers.NotLIKE;
                    if (op == AttendeeConditionOpers.LIKE)
                    {
                        // Only the LIKE path declares ESCAPE '/', so literal slashes are doubled
                        // here to stop them escaping the next character. Other wildcards in the
                        // value are left active.
                        strValues = strValues?.Replace("/", "//");
                    }
                }
            }

            // Split operators give an empty list when the value is blank, and the field is then
            // dropped. Other operators always get exactly one value, so IsEmpty and NotEmpty still
            // render.
            var fieldValue = SpiltToValues(op, attendeeFieldCondition.FieldType, strValues);
            if (!fieldValue.Any())
            {
                return "";
            }

            if (string.IsNullOrWhiteSpace(attendeeFieldCondition.FieldName))
            {
                return "";
            }
            // Quoting keeps a field name with spaces or reserved words as a single identifier.
            var fieldName = QuoteIdentifier(attendeeFieldCondition.FieldName);

            switch (op)
            {
                case AttendeeConditionOpers.EQ:
                    // Checks the raw value, not the converted one. A blank text value becomes ''
                    // and is widened to also match NULL. For numeric or date types a blank value
                    // converts to the literal null.
                    if (string.IsNullOrWhiteSpace(attendeeFieldCondition.FieldValue))
                    {
                        return $" ({fieldName} = {fieldValue[0]}  OR {fieldName} IS NULL)";
                    }
                    return $" {fieldName} = {fieldValue[0]}";

                case AttendeeConditionOpers.NotEq:
                    return $" ({fieldName} != {fieldValue[0]} OR {fieldName} IS NULL) ";

                case AttendeeConditionOpers.LIKE:
                    // Each value is wrapped in %...% after every apostrophe is removed. This
                    // strips the quotes added by GetSqlValue along with any apostrophes in the
                    // text itself. Example: 'O''Neil' becomes LIKE '%ONeil%' ESCAPE '/'.
                    for (var i = 0; i < fieldValue.Count; i++)
                    {
                        fieldValue[i] = $" {fieldName} LIKE '%{fieldValue[i].Replace("'", "")}%' ESCAPE '/'";
                    }
                    return "(" + string.Join("OR", fieldValue) + ")";

                // Every pattern must fail to match. NULL and empty values also satisfy the negated
                // test.
                case AttendeeConditionOpers.NotLIKE:
                    for (var i = 0; i < fieldValue.Count; i++)
                    {
                        fieldValue[i] = $" {fieldName} NOT  LIKE '%{fieldValue[i].Replace("'", "")}%'";
                    }
                    return "((" + string.Join(" AND ", fieldValue) + $") OR {fieldName} IS NULL OR {fieldName} = '')";

                // LiftLike is a prefix match and RightLike a suffix match. Neither splits the
                // value nor declares an escape character.
                case AttendeeConditionOpers.LiftLike:
                    return $" {fieldName} LIKE '{fieldValue[0].Replace("'", "")}%'";

                case AttendeeConditionOpers.RightLike:
                    return $" {fieldName} LIKE '%{fieldValue[0].Replace("'", "")}'";

                // The converted literal is inserted as is, so numeric fields compare as numbers,
                // date fields as DateTime(...) values, and text as quoted strings.
                case AttendeeConditionOpers.GT:
                    return $" {fieldName} > {fieldValue[0]} ";

                case AttendeeConditionOpers.LT:
                    return $" {fieldName} < {fieldValue[0]} ";

                case AttendeeConditionOpers.GTEq:
                    return $" {fieldName} >= {fieldValue[0]} ";

                case AttendeeConditionOpers.LTEq:
                    return $" {fieldName} <= {fieldValue[0]} ";

                case AttendeeConditionOpers.BETWEEN:
                    // Needs exactly two segments. Numeric "1|5" gives BETWEEN 1 AND 5, while one
                    // or three segments drop the field.
                    if (fieldValue.Count == 2)
                    {
                        return $" {fieldName} BETWEEN {fieldValue[0]} AND {fieldValue[1]}";
                    }
                    return "";

                // Example: Textbox "a|b" gives IN ('a','b').
                case AttendeeConditionOpers.IN:
                    return $" {fieldName} IN ({string.Join(",", fieldValue)})";

                case AttendeeConditionOpers.NotIN:
                    //NotIn时需要专门处理，要把数据为null的记录包含进去
                    return $" ({fieldName} NOT IN ({string.Join(",", fieldValue)}) OR {fieldName} IS NULL OR {fieldName} = '')";

                case AttendeeConditionOpers.IsEmpty:
                    return $"( {fieldName} = '' OR {fieldName} IS NULL ) ";

                case AttendeeConditionOpers.NotEmpty:
                    return $"( {fieldName} != '' AND  {fieldName} IS NOT NULL) ";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Wraps the name in double quotes and doubles any embedded double quote, which is standard
        /// SQL identifier quoting. Example: a"b becomes "a""b".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Turns the raw value into SQL literals of the field's type. Split operators break the
        /// value on the separator and skip empty segments. Other operators convert the whole
        /// string, so even a null value produces one literal.
        /// </summary>
        private static List<string> SpiltToValues(string oper, string fieldType, string strValues)
        {
            var fieldValue = new List<string>();
            if (NeedSpiltToValues(oper))
            {
                if (!string.IsNullOrWhiteSpace(strValues))
                {
                    var spiltStrs = strValues.Split(new[] { _spiltStr }, StringSplitOptions.RemoveEmptyEntries).ToArray();
                    foreach (var seg in spiltStrs)
                    {
                        var v = GetSqlValue(fieldType, seg);
                        if (!string.IsNullOrWhiteSpace(v))
                        {
                            fieldValue.Add(v);
                        }
                    }
                }
            }
            else
            {
                fieldValue.Add(GetSqlValue(fieldType, strValues));
            }
            return fieldValue;
        }

        /// <summary>
        /// Lists the operators whose value may hold several separated parts. CovertToCondition
        /// relies on this: BETWEEN reads two entries, and IN, NotIN, LIKE and NotLIKE use them all.
        /// </summary>
        private static bool NeedSpiltToValues(string oper)
        {
            return oper == AttendeeConditionOpers.BETWEEN ||
                   oper == AttendeeConditionOpers.IN ||
                   oper == AttendeeConditionOpers.NotIN ||
                   oper == AttendeeConditionOpers.LIKE ||
                   oper == AttendeeConditionOpers.NotLIKE;
        }

        /// <summary>
        /// 获取数据库对应类型值的字符串表示 Date/Numeric/Textbox
        /// </summary>
        /// <param name="fieldType"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        private static string GetSqlValue(string fieldType, object v)
        {
            // An unparseable date or number becomes the SQL keyword null instead of raising an
            // error. Text becomes a quoted literal.
            switch (fieldType)
            {
                case AttendeeFieldType.Date:
                case AttendeeFieldType.Time:
                case AttendeeFieldType.DateTime:
                    if (v == null)
                        return "null";
                    // Parsed with the current culture and written with a 24-hour clock inside
                    // DateTime(...), so a date-only input gets the time 00:00:00.
                    if (DateTime.TryParse(v.ToString(), out var dt))
                    {
                        return $"DateTime('{dt:yyyy-MM-dd HH:mm:ss}')";
                    }
                    return "null";

                case AttendeeFieldType.Numeric:
                case AttendeeFieldType.Decimal:
                    if (v == null)
                        return "null";
                    // Invariant culture with NumberStyles.Number accepts a sign, thousands
                    // separators and a decimal point. Example: "1,234.50" parses to 1234.50 and is
                    // written back as 1234.50.
                    if (!decimal.TryParse(v.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out var num))
                        return "null";
                    return num.ToString(CultureInfo.InvariantCulture);

                case AttendeeFieldType.Textbox:
                case AttendeeFieldType.AttendeeType:
                default:
                    if (v == null)
                        return $"''";
                    // Embedded single quotes are doubled so the value stays one literal, e.g.
                    // O'Neil becomes 'O''Neil'. A null value becomes ''.
                    return $"'{v.ToString().Replace("'", "''")}'";
            }
        }
    }
}
