/*
 * Builds the condition tree that a paging attendee list uses for its search. BuildCondition reads
 * the view's current state (SearchCondition, ExhibitionAttendeeFilter, SearchQuery and the
 * exhibition-mode setting) and appends conditions to one outer group: a status condition and/or
 * the searcher's condition, then an optional role or visit-count condition, then an optional
 * free-text condition. Free text first passes through EscapeQueryString, which puts "/" in front
 * of LIKE wildcards and brackets. The other members hold the lists and filter required by
 * IAttendeeListView, and some have empty base bodies meant to be overridden. Set the properties
 * before calling BuildCondition; it keeps no state between calls.
 */
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.BaseControls;
using System;
using System.Collections.Generic;
using System.Text;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public class UcAttendeeListView : UcSupportPagingBase, IAttendeeListView
    {
        public virtual string SelectedSubBventId { get; set; }

        /// <summary>
        /// Free-text search. When it is null, empty or only whitespace, BuildCondition adds no text
        /// condition at all.
        /// </summary>
        public virtual string SearchQuery { get; set; }
        /// <summary>
        /// Structured search. It is used only when it is non-null and HasConditions is true;
        /// otherwise the default status condition is the only condition added at that point.
        /// </summary>
        public virtual AttendeeCondition SearchCondition { get; set; }
        public virtual Boolean UseCondition { get; set; }

        /// <summary>
        /// Sets the GroupOperator of the outer group. It is virtual, so a derived view can change
        /// how the status, role and text conditions are combined.
        /// </summary>
        public virtual string ConditionOperator => "AND";
        public virtual AttendeeConditionGroup BuildCondition()
        {
            // Read once per build. It decides whether text search also covers
            // AttendeeOrganizationName.
            var exhibitionMode = Settings.IsExhibitionBvent;//展会模式

            AttendeeConditionGroup conditionGroup = new AttendeeConditionGroup
            {
                GroupOperator = ConditionOperator,
                Conditions = new List<AttendeeCondition>()

            };
            // Any searcher condition must keep a status limit. For example, a SearchCondition that
            // filters only Company gets a Registered-or-Unregistered condition placed ahead of it,
            // which gives two entries.
            if (SearchCondition != null && SearchCondition.HasConditions)
            {//使用搜索器的条件时必须有默认的参会状态
                // Only a field condition whose FieldName is exactly Status counts here. If the
                // searcher already filters status, its choice stands and no default is added.
                if (!SearchCondition.FieldConditions.Exists(x => x.FieldName == nameof(Attendee.Status)))
                {
                    conditionGroup.Conditions.Add(new AttendeeCondition
                    {
                        GroupOperator = "OR",
                        FieldConditions = new List<AttendeeFieldCondition>
                        {
                            new AttendeeFieldCondition{FieldName=nameof(Attendee.Status),FieldValue=RegStatus.Registered.Code,
                                Operator="EQ",FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString() },
                            new AttendeeFieldCondition{FieldName=nameof(Attendee.Status),FieldValue=RegStatus.Unregistered.Code,
                                Operator="EQ",FieldType=OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString()  },
                        }
                    });
                }
                // The searcher's condition is added after any default status condition, so the
                // group now holds one or two entries.
                conditionGroup.Conditions.Add(SearchCondition);
            }
            else
            {
                // Without a usable searcher, "status is Registered OR Unregistered" is the group's
                // first and only condition at this point.
                conditionGroup.Conditions.Add(new AttendeeCondition
                {
                    GroupOperator = "OR",
                    FieldConditions = new List<AttendeeFieldCondition>
                        {
                            new AttendeeFieldCondition{FieldName=nameof(Attendee.Status),FieldValue=RegStatus.Registered.Code,
                                Operator="EQ",FieldType=OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString() },
                            new AttendeeFieldCondition{FieldName=nameof(Attendee.Status),FieldValue=RegStatus.Unregistered.Code,
                                Operator="EQ",FieldType=OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString()  },
                        }   });
            }


            #region 展会模式筛选
            // Adds at most one condition. Filter values not listed below fall to the default case
            // and leave the group unchanged.
            switch (ExhibitionAttendeeFilter)
            {
                // Exhibitor members are matched by a single exact AttendeeRole code.
                case AttendeeExhibitionFilters.OnlyMember://仅有展商
                    conditionGroup.Conditions.Add(new AttendeeCondition
                    {
                        GroupOperator = "AND",
                        FieldConditions = new List<AttendeeFieldCondition>
                        {
                            new AttendeeFieldCondition{ FieldName=nameof(Attendee.AttendeeRole),FieldValue=AttendeeRole.ExhibitorMember.Code,
                                Operator="EQ",
                                FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString()}
                        }
                    });
                    break;
                // Both None and Registrant count as registrants, so this condition uses OR across
                // two field conditions instead of AND.
                case AttendeeExhibitionFilters.OnlyRegistrant://仅有与会者
                    conditionGroup.Conditions.Add(new AttendeeCondition
                    {
                        GroupOperator = "OR",
                        FieldConditions = new List<AttendeeFieldCondition>
                        {
                            new AttendeeFieldCondition{ FieldName=nameof(Attendee.AttendeeRole),FieldValue=AttendeeRole.None.Code,
                                Operator="EQ",
                                FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString()},
                            new AttendeeFieldCondition{ FieldName=nameof(Attendee.AttendeeRole),FieldValue=AttendeeRole.Registrant.Code,
                                Operator="EQ",
                                FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString()}
                        }
                    });
                    break;
                case AttendeeExhibitionFilters.OnlyPersonnel://仅有工作人员
                    conditionGroup.Conditions.Add(new AttendeeCondition
                    {
                        GroupOperator = "AND",
                        FieldConditions = new List<AttendeeFieldCondition>
                        {
                            new AttendeeFieldCondition{ FieldName=nameof(Attendee.AttendeeRole),FieldValue=AttendeeRole.Personnel.Code,
                                Operator="EQ",
                                FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString()}
                        }
                    });
                    break;
                // Typed Numeric with GT against "1". An attendee with a BventCount of 2 matches;
                // one with a BventCount of 1 does not.
                case AttendeeExhibitionFilters.MultiAttendances://多次出席
                    conditionGroup.Conditions.Add(new AttendeeCondition
                    {
                        GroupOperator = "AND",
                        FieldConditions = new List<AttendeeFieldCondition>
                        {
                            new AttendeeFieldCondition{ FieldName="BventCount",FieldValue="1",
                                Operator="GT",
                                FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Numeric.ToString()}
                        }
                    });
                    break;
                default:
                    break;
            }
            #endregion

            if (!string.IsNullOrWhiteSpace(SearchQuery))
            {
                // The query is escaped once and reused for every field below. For example, "50%"
                // becomes "50/%".
                var query = EscapeQueryString(SearchQuery);

                AttendeeCondition fullnameMobile = new AttendeeCondition
                {
                    GroupOperator = "OR"
                };
                // FullName and Mobile receive the query as typed. Email, FullNamePY and Company
                // receive it upper-cased.
                fullnameMobile.FieldConditions = new List<AttendeeFieldCondition>
                    {
                        new AttendeeFieldCondition{ FieldName=nameof(Attendee.FullName),FieldValue=query,
                            Operator="LIKE",
                            FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString() },
                        new AttendeeFieldCondition{FieldName=nameof(Attendee.Mobile),FieldValue=query,Operator="LIKE"  ,
                            FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString() },
                       new AttendeeFieldCondition{ FieldName=nameof(Attendee.Email),FieldValue=query.ToUpper(),Operator="LIKE"  ,
                                      FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString() },                      
                       new AttendeeFieldCondition{FieldName=nameof(Attendee.FullNamePY),            FieldValue=query.ToUpper(),Operator="LIKE"  ,
                         FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString()}
                    };
                // Exhibition mode adds AttendeeOrganizationName, so the text condition covers six
                // fields instead of five.
                if (exhibitionMode)
                {

                    fullnameMobile.FieldConditions.Add(new AttendeeFieldCondition {FieldName=nameof(Attendee.AttendeeOrganizationName),FieldValue=query.ToUpper(),Operator="LIKE" ,
                       FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString() });
                    fullnameMobile.FieldConditions.Add(new AttendeeFieldCondition {FieldName=nameof(Attendee.Company),FieldValue=query.ToUpper(),Operator="LIKE",
                           FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString() });
                }
                else
                {
                    fullnameMobile.FieldConditions.Add(new AttendeeFieldCondition {FieldName=nameof(Attendee.Company),FieldValue=query.ToUpper(),Operator="LIKE",
                       FieldType= OnsiteClient.Entity.Aggregates.BventAggregate.FieldTypeEnum.Textbox.ToString() });
                }

                // The text condition is appended last, after the status and role conditions, and
                // is combined with them through ConditionOperator.
                conditionGroup.Conditions.Add(fullnameMobile);
            }

            return conditionGroup;
        }

        /// <summary>
        /// Puts "/" in front of each listed character, making one Replace pass per character in
        /// array order. For example, "a_b(1)" becomes "a/_b/(1/)". An input with none of these
        /// characters is returned unchanged.
        /// </summary>
        private string EscapeQueryString(string searchQuery)
        {
            var queryStringBuilder = new StringBuilder(searchQuery);
            foreach (var c in new string[] { "/", "[", "]", "&", "_", "(", ")", "%" })
            {
                queryStringBuilder = queryStringBuilder.Replace(c, $"/{c}");
            }
            return queryStringBuilder.ToString();
        }

        #region IAttendeeListView Members


        public virtual string ScreenQuery { get; set; }

        public System.Collections.Generic.Dictionary<string, string> AttendeeTypes
        {
            get; set;
        }

        public System.Collections.Generic.Dictionary<string, string> Tickets
        {
            get; set;
        }

        public System.Collections.Generic.List<BventField> ShowFields
        {
            get;
            set;
        }
        /// <summary>
        /// 展会使用
        /// </summary>
        public AttendeeExhibitionFilters ExhibitionAttendeeFilter { get; set; }

        /// <summary>
        /// Does nothing in the base class. A derived view overrides it to show or hide the print
        /// task status.
        /// </summary>
        public virtual void ShowOrHidePrintTaskStatusView(bool show) { }


        /// <summary>
        /// The base returns a new empty list on every call, so callers see no selection unless a
        /// derived view overrides this method.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.List<Attendee>> GetSelectedAttendeesAsync()
        {
            return new System.Collections.Generic.List<Attendee>();
        }
        #endregion


    }
}
