/*
 * Event arguments reporting a changed set of entities for one BventId, together with the entities'
 * type. The constructor throws ArgumentNullException for a null or whitespace BventId, a null list
 * or a null type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Infrastructure.EventDispatch.EventArgs
{
    public class DataCountChangedEventArgs : System.EventArgs
    {
        public DataCountChangedEventArgs(string bventId, System.Collections.IList entities, Type dataType)
        {
            if (string.IsNullOrWhiteSpace(bventId))
            {
                throw new ArgumentNullException(nameof(bventId));
            }

            BventId = bventId;
            Entities = entities ?? throw new ArgumentNullException(nameof(entities));
            DataType = dataType ?? throw new ArgumentNullException(nameof(dataType));
        }

        public Type DataType { get; private set; }

        /// <summary>
        /// 重新扫描的活动ID
        /// 之所以传递这个ID,是因为有时会出现异步情况：扫描了A活动，快速切换到了B活动，导致加载页面时出现错乱
        /// </summary>
        public string BventId { get; private set; }

        public System.Collections.IList Entities { get; private set; }

        /// <summary>
        /// Read from Entities.Count on every access, so it follows later changes to the same list;
        /// an empty list gives 0.
        /// </summary>
        public int ChangedDataCount
        {
            get
            {
                return Entities.Count;
            }
        }
    }
}
