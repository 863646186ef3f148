/*
 * Event data carrying the new application service type as a string, read-only after construction.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class AppServiceTypeChangedEventArgs : System.EventArgs
    {
        public AppServiceTypeChangedEventArgs(string appServiceType)
        {
            AppServiceType = appServiceType;
        }

        public string AppServiceType { get; }
    }
}
