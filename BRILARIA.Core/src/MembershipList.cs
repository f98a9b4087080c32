/*
 * Holds the name of the membership review list as a constant.
 */
using System.Collections.Generic;

namespace BRILARIA.Core
{
    public struct MembershipList
    {
        public const string MEMBERSHIPREVIEWLIST = "BRILARIA Membership Review List";
    }
}
