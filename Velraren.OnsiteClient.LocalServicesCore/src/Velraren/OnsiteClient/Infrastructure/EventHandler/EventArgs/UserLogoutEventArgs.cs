/*
 * Event payload carrying the logged-out user for UserLogout; the constructor rejects a null user.
 */
using System;

using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;

namespace Velraren.OnsiteClient.Infrastructure.EventHandler.EventArgs
{
    public class UserLogoutEventArgs : System.EventArgs
    {
        public LoginUser User { get; }

        public UserLogoutEventArgs(LoginUser user)
        {
            User= user??throw new ArgumentNullException(nameof(user));
        }
    }
}
