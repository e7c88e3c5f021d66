/*
 * Two invitee kinds, User and Contact, with fixed values 0 and 1.
 */
namespace Ixdetec.Shared.Model
{
    public enum InviteeType
    {
        User = 0,
        Contact = 1,
    }
}
