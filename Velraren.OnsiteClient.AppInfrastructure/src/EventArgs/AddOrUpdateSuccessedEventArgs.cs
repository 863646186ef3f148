/*
 * Event data wrapping the object just added or updated; the constructor rejects null, so
 * OperateData is never null.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class AddOrUpdateSuccessedEventArgs : System.EventArgs
    {
        public AddOrUpdateSuccessedEventArgs(object addOrUpdateData)
        {
            if(addOrUpdateData==null)
                throw new System.ArgumentNullException(nameof(addOrUpdateData));
            OperateData = addOrUpdateData;
        }
        public object OperateData { get; private set; }
    }
}
