/*
 * Event data carrying the name of the culture the application switched to, read-only after
 * construction.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.EventArgs
{
    public class AppCurrentCultureChangedEventArgs : System.EventArgs
    {
        public AppCurrentCultureChangedEventArgs(string cultureName)
        {
            CultureName = cultureName;
        }

        public string CultureName { get; }
    }
}
