/*
 * Shape of a recall-friend reply: msg and ret at the top, plus a result whose friend_list holds
 * each friend's sopenid, nick_name and head_img_url.
 */
using System.Collections.Generic;


    public class TMPlatfromRecallFriendMsg
    {
        public string msg;
        public int ret;
        public TMPlatfromRecallFriendResult result;
    }

public class TMPlatfromRecallFriendResult
{
    public List<TMPlatfromRecallFriend> friend_list;
}

public class TMPlatfromRecallFriend
{
    public string sopenid;
    public string nick_name;
    public string head_img_url;
}
