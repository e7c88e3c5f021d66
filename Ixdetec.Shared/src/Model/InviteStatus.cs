/*
 * Three invite states, Invited, Accepted and Declined, valued 0 to 2.
 */
namespace Ixdetec.Shared.Model
{
    public enum InviteStatus
    {
        Invited = 0,
        Accepted = 1,
        Declined = 2,
    }
}
