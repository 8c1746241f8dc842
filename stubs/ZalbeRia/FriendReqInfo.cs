// Stands in for the sign-in and billing SDK: what the game hands the SDK to share or send to a friend.
namespace ZalbeRia
{
    public class FriendReqInfo
    {
        public int type;
        public string user;
        public string title;
        public string desc;
        public string link;
        public string thumbPath;
        public string extraJson;
    }
}
