/*
 * Produces a new Guid-based identifier from DapperExtensions and returns it in the standard
 * hyphenated string form.
 */
using DapperExtensions;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// Id生成器基础类
    /// </summary>
    public class IdGenerator
    {
        public static string GenerateNew()
        {
            return DapperExtensions.DapperExtensions.GetNextGuid().ToString();
        }
    }
}
