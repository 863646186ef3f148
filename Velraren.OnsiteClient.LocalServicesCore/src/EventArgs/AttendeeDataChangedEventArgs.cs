/*
 * Carries a list of AtteCenter entries to handlers of an attendee data change, exposed through the
 * get-only Attes property.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.EventArgs;

public class AttendeeDataChangedEventArgs : System.EventArgs
{
    public AttendeeDataChangedEventArgs(List<AtteCenter> attes)
    {
        this.Attes = attes;
    }

    public List<AtteCenter> Attes { get; }
}
