/*
 * Doubly linked list node that pairs an OtherRoleSprite with a start frame and a priority.
 */
namespace AldaRix.GameCore
{
    public class RoleLinkNode
    {
        public int startFrame;
        public RoleLinkNode prev = null;
        public RoleLinkNode next = null;
        public OtherRoleSprite role = null;
        public int priority = 0;
    }
}
