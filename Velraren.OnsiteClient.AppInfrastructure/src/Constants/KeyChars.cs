/*
 * Character and string constants for key handling and splitting: Enter, Backspace and line breaks,
 * the separator for multi-select values stored in the database, display and comma separators, and
 * avatar and image placeholder tokens.
 */
using System.Runtime.Remoting;

namespace Velraren.OnsiteClient.AppInfrastructure.Constants
{
    public class KeyChars
    {
        public const char Enter = '\r';
        public const char Backspace = '\b';
        public const string EnterNewLine = "\r\n";
        public const string NewLine = "\n";
        /// <summary>
        /// 多项选择值在数据库中的分割符
        /// </summary>
        public const char MultiselectSplitChar = '|';
        public const char SpotDisplaySplitChar = '︴';
        public const char SplitChar = ',';
        public const string AvaterPlaceholder= "$!@#%_AvaterPlaceholder_%#@!$";
        public const string ImagePlaceholder = "$!@#%_ImagePlaceholder_%#@!$";

    }
}
