/*
 * Defines the attendee-type group categories as a fixed enumeration, plus small holders for
 * check-in display fields and multilingual names. Each category passes its own field name, through
 * nameof, as the code and a Chinese label as the name to the BaseEnumeration constructor.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;
namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    public class AttendeeTypeGroupCategory : BaseEnumeration
    {
        /// <summary>
        /// 工作人员
        /// </summary>
        public static AttendeeTypeGroupCategory Work = new AttendeeTypeGroupCategory(
            nameof(Work), "工作人员");
        /// <summary>
        /// 展商人员
        /// </summary>
        public static AttendeeTypeGroupCategory ExhibitorMember = new AttendeeTypeGroupCategory(
            nameof(ExhibitorMember), "展商证件人员");

        /// <summary>
        /// 团体
        /// </summary>
        public static AttendeeTypeGroupCategory Organization = new AttendeeTypeGroupCategory(
            nameof(Organization), "团体");
        /// <summary>
        /// The code comes from nameof, so renaming any of these fields changes the code that the
        /// category carries.
        /// </summary>
        public static AttendeeTypeGroupCategory Personal = new AttendeeTypeGroupCategory(
            nameof(Personal), "参会个人");
        public AttendeeTypeGroupCategory(string code, string name)
            : base(code, name)
        {
        }
    }

    /// <summary>
    /// Keeps the full list of display fields next to its left and right split, but the class does
    /// not keep the three lists in step.
    /// </summary>
    public class CheckinDisplayFieldViewModel
    {
        public List<BventField> AllDisplayFields { get; set; }
        public List<BventField> LeftDisplayFields { get; set; }
        public List<BventField> RightDisplayFields { get; set; }
    }
    public class CheckinDisplayViewModel
    {
        public string LeftCheckinDisplay { get; set; }
        public string RightCheckinDisplay { get; set; }
    }

    /// <summary>
    /// Pairs a name with the language that Language names.
    /// </summary>
    public class MultiLanguageInfo
    {
        public string Name { get; set; }
        public string Language { get; set; }
    }
}
