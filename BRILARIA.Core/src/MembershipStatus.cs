/*
 * Membership review states, numbered from one: approved, rejected and pending.
 */
namespace BRILARIA.Core
{
    public enum MembershipStatus
    {
        Approved = 1,
        Rejected = 2,
        Pending = 3
    }
}
