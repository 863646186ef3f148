/*
 * Builds IBadgePrinter instances, falling back to the default local printer when no device is
 * given.
 */
using System;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;

namespace Velraren.OnsiteClient.Presenters.Print
{
    public static class BadgePrinterFactory
    {
        /// <summary>
        /// 得到工牌的打印机对象
        /// </summary>
        /// <param name="design">模板的设计</param>
        /// <param name="printDevice">打印机信息，可以是ptr打印机或者本地打印机</param>
        /// <returns>工牌打印机</returns>
        public static IBadgePrinter GetBadgePrinter(BadgeTemplate design,IPrintDevice printDevice = null)
        {
            if (design is null)
            {
                throw new ArgumentNullException(nameof(design));
            }
            // If no device is passed and no local queue is marked default, the fallback is null
            // and the BadgePrinter constructor throws ArgumentNullException.
            return new BadgePrinter(design, printDevice ?? LocalPrintDeviceCenter.DefaultCenter.GetDefaultPrintDevice());
        }
    }
}
