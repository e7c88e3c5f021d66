/*
 * Platform contract that adds an Ixdetec model as a calendar event.
 */
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.Platform
{
    public interface ICalendarService
    {
        void AddCalendarEvent(Model.Ixdetec ixdetec);
    }
}
