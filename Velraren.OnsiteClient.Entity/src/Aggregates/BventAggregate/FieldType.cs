/*
 * Lists the string names of registration field kinds, from text and number inputs to choices,
 * uploads, signatures, cascading menus and divider lines, so a field's type can be compared
 * against a fixed name.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    public static class FieldType
    {
        public const string Radio = "Radio";
        public const string Checkbox = "Checkbox";
        public const string Textbox = "Textbox";
        public const string Textarea = "Textarea";
        public const string RichText = "RichText";
        /// <summary>
        /// DateTime, Date and Time are three separate kinds; inside this class the name DateTime
        /// means this constant rather than System.DateTime.
        /// </summary>
        public const string DateTime = "DateTime";
        public const string Numeric = "Numeric";
        public const string Decimal = "Decimal";
        public const string UploadButton = "UploadButton";
        public const string Signature = "Signature";
        public const string Select = "Select";
        public const string MultipleSelect = "MultipleSelect";
        public const string UploadFile = "UploadFile";
        public const string HrLine = "HrLine";
        public const string Date = "Date";
        public const string Time = "Time";
        public const string ProvincesCityAreaAddress = "ProvincesCityAreaAddress";
        public const string CascadingMenu = "CascadingMenu";
        public const string CascadingMultiMenu = "CascadingMultiMenu";
        public const string Array = "Array";
        public const string Object = "Object";
        public const string OnOff = "OnOff";//布尔

        public const string Hidden = "Hidden";

        /// <summary>
        /// The constant's name and value differ: SignPicture holds "SignImagePath", so stored field
        /// types must match the value, not the name.
        /// </summary>
        public const string SignPicture = "SignImagePath";//电子签名

        public const string AttendeeType = "AttendeeType";
    }
}
