/*
 * Defines export modes as shared static instances of BaseEnumerationV2, each with a code, a
 * default display name and a resource key.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates
{
    /// <summary>
    /// 导出类型
    /// </summary>
    public class ExportType : BaseEnumerationV2
    {
        public ExportType(string code, string name,string resourceKey) : base(code, name,resourceKey)
        {
        }
        
        public static readonly ExportType All = new ExportType("All", "导出全部", "System_Enum_ExportType_All");

        public static readonly ExportType Distinct = new ExportType("Distinct", "导出全部不重复", "System_Enum_ExportType_Distinct");

        public static readonly ExportType Selected = new ExportType("Selected", "导出选中", "System_Enum_ExportType_Selected");

        public static readonly ExportType CurrentQuery = new ExportType("CurrentQuery", "导出当前条件", "System_Enum_ExportType_CurrentQuery");

        public static readonly ExportType DistinctCurrentQuery = new ExportType("DistinctCurrentQuery", "导出当前条件不重复", "System_Enum_ExportType_DistinctCurrentQuery");

        /// <summary>
        /// Holds only All, Distinct and Selected, so anything that lists modes from this collection
        /// never offers CurrentQuery or DistinctCurrentQuery, although both still exist as fields.
        /// </summary>
        public static readonly IReadOnlyCollection<ExportType> AllExportTypes =
            new List<ExportType> {
                All, Distinct, Selected
            };
    }
}
