/*
 * Picks whether the client runs in automatic or online mode; Auto is 0.
 */
namespace Velraren.OnsiteClient.Entity
{
    public enum RunModel
    {
        /// <summary>
        /// 自动
        /// </summary>
        Auto,

        /// <summary>
        /// 在线
        /// </summary>
        Online,
    }
}
