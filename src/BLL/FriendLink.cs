/*
 * Friend link table access, using only the shared base operations.
 */
namespace PrileTra.BLL
{
    public class FriendLink : BaseBLL<FriendLink, Model.FriendLink>
    {
    }
}
