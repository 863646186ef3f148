/*
 * Rejects blank event ids and always returns a MixedEventImageVisitor, which reads local files
 * first and falls back to remote download.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages
{
    public static class BventImageVisitorFactory
    {
        public static IBventImageVisitor GetEventImageVisitor(string bventId)
        {
            if (string.IsNullOrWhiteSpace(bventId))
            {
                throw new ArgumentNullException(nameof(bventId));
            }
            return new MixedEventImageVisitor(bventId);
        }
    }
}
