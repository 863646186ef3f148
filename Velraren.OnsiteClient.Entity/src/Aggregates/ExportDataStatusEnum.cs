/*
 * Defines the export progress states as shared static instances, each built from a code and a
 * display name.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates
{
    public class ExportDataStatusEnum : BaseEnumeration
    {
        public ExportDataStatusEnum(string code, string name) : base(code, name)
        {
        }

        /// <summary>
        /// Default is the only state with an empty code.
        /// </summary>
        public static readonly ExportDataStatusEnum Default = new ExportDataStatusEnum("", "准备导出");

        public static readonly ExportDataStatusEnum Processing = new ExportDataStatusEnum("Processing", "导出中");

        public static readonly ExportDataStatusEnum Completed = new ExportDataStatusEnum("Completed", "导出完成");
        /// <summary>
        /// Finished has the same display name as Completed, so the two can be told apart only by
        /// their code.
        /// </summary>
        public static readonly ExportDataStatusEnum Finished = new ExportDataStatusEnum("Finished", "导出完成");

    }
}
