using System.Collections.Generic;

namespace Velraren.OnsiteClient.Infrastructure.DataValidators
{
    public class DataValidatorOptions
    {
        /// <summary>
        /// 正则表达式
        /// <para>key: 规则名称(Mobile, IdCardNo, Email, etc...)</para>
        /// <para>Value: 正则表达式</para>
        /// </summary>
        public IDictionary<string, string> RegexRules { get; set; } = new Dictionary<string, string>();
    }
}
