/*
 * Event argument types for the external screen: one carries the start argument of a screen process
 * that exited, the other a certificate print message, and each value is fixed at construction.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class ExtScreenProcessExitedArgs : System.EventArgs
    {
        public ExtScreenProcessExitedArgs(ExternalScreenStartArgument argument)
        {
            StartArgument = argument;
        }

        public ExternalScreenStartArgument StartArgument { get; }
    }

    public class PrintCertificateEventArgs : System.EventArgs
    {
        public PrintCertificateEventArgs(ExScreenPrintCertificateMessage message)
        {
            Message = message;
        }

        public ExScreenPrintCertificateMessage Message { get; }
    }
}
