/*
 * Says whether a task runs once or repeats at an interval.
 */
namespace Velraren.OnsiteClient.Entity
{
	public enum ExecuteMode
	{
		Once,
		Interval
	}
}
