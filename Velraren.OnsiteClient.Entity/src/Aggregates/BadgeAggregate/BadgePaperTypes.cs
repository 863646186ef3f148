/*
 * Names the two badge paper layouts, Front and Side, as string constants.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate
{
    public static class BadgePaperTypes
    {
        public const string Front = "Front";
        public const string Side = "Side";
    }
}
