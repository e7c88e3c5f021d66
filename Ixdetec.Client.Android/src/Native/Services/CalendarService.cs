/*
 * Adds one event to the device calendar for an Ixdetec model item, writing title, times, time zone
 * and place through the calendar content provider.
 */
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService.Model;
using Xamarin.Forms;
using Android.Content;
using Android.Provider;
using TelraTec;
using ServiceStack.Text;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.CalendarService))]
namespace Ixdetec.Client.Native.Services
{
    public class CalendarService : ICalendarService
    {
        public CalendarService()
        {
        }

        #region ICalendarService implementation

        public void AddCalendarEvent(Ixdetec.Client.ClientService.Model.Ixdetec ixdetec)
        {
			ContentValues values = new ContentValues();
			values.Put("calendar_id", 1);
			values.Put("title", ixdetec.Description);
			// Times are stored as milliseconds since the Unix epoch; the end is always one hour
			// after the start, so a 10:00 start gives an 11:00 end.
			values.Put("dtstart", ixdetec.Start.ToUnixTimeMs());
            values.Put("dtend", ixdetec.Start.AddHours(1).ToUnixTimeMs());
            values.Put("eventTimezone", ixdetec.Timezone);
            values.Put("eventLocation", ixdetec.LocationTitle);
            // The Uri of the new row that Insert returns is not kept, so the caller gets no event
            // id.
            Forms.Context.ContentResolver.Insert (CalendarContract.Events.ContentUri, values);
        }

        #endregion
    }
}
