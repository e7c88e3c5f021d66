/*
 * Checks the shared model's conversions between enums and their wire numbers and strings: round
 * trips, exact code strings, and ArgumentException for input that maps to nothing.
 */
using System;
using Ixdetec.Shared.Model;
using Xunit;

namespace Ixdetec.Tests.Shared
{
    /// <summary>The code strings and numbers the shared model puts on the wire.</summary>
    public class WireCodeTests
    {
        [Fact]
        public void InviteStatusRoundTripsThroughItsNumber()
        {
            // Every declared InviteStatus value must survive the trip through its number.
            foreach (InviteStatus status in Enum.GetValues(typeof(InviteStatus)))
            {
                Assert.Equal(status, status.ToIntValue().ToInviteStatus());
            }
            Assert.Equal("confirmed", 1.ToInviteWebStatus());
            // The number 3 has no status and throws.
            Assert.Throws<ArgumentException>(() => 3.ToInviteStatus());
        }

        [Fact]
        public void CodeStringsAreExactAndRoundTrip()
        {
            Assert.Equal("FACEBOOKID", KeyType.FacebookId.ToStringValue());
            Assert.Equal(KeyType.Mobile, "MOBILE".ToKeyType());
            Assert.Equal(InviteeType.Contact, InviteeType.Contact.ToStringValue().ToInviteeType());
            Assert.Equal(LocationType.VenueLocation, "VENUE".ToLocationType());
            // A string that is not one of the codes throws instead of falling back to a default.
            Assert.Throws<ArgumentException>(() => "email".ToKeyType());
            // Null throws ArgumentException as well.
            Assert.Throws<ArgumentException>(() => ((string)null).ToInviteeType());
        }
    }
}
