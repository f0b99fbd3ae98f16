/*
 * Names three session permission levels with the fixed values 0, 1 and 2.
 */
namespace Epic.OnlineServices.Sessions
{
    public enum OnlineSessionPermissionLevel
    {
        PublicAdvertised = 0,
        JoinViaPresence = 1,
        InviteOnly = 2
    }
}
