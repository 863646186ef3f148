/*
 * Carries an active check-in point change received from the main application, and refuses a null
 * message with ArgumentNullException.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using System;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core.Message
{
    public class ActivedCheckinPointChangedEventArgs:EventArgs
    {
        public ActivedCheckinPointChangedEventArgs(ActivedCheckinPointChangedMessage msg)
        {
            Message = msg ?? throw new ArgumentNullException();
        }

        public ActivedCheckinPointChangedMessage Message { get;private set; }
    }
}
