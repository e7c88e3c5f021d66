// Part of the backend replacement: what it holds for pushing to a user (it does not push itself).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdetec.Server
{
    public partial class Backend
    {
        /// <summary>The push notification tokens of the devices signed in as this user, as the devices last sent them.</summary>
        public IReadOnlyList<string> PushNotificationTokens(Guid userId)
        {
            lock (_gate)
                return _devices.Values.Where(d => d.UserId == userId && !string.IsNullOrEmpty(d.Device?.PushNotificationToken))
                    .Select(d => d.Device.PushNotificationToken).ToList();
        }
    }
}
