/*
 * ECollisionType runs from 0 to 3. In ECollisionResponseType, Max follows Block as 3, equal to the
 * number of members before it.
 */
using System.Runtime.ConstrainedExecution;
namespace ZalbeRia
{
    public enum ECollisionType
    {
        NoCollision,
        QueryOnly,
        PhysicsOnly,
        QueryAndPhysics
    }
    public enum ECollisionResponseType
    {
        Ignore,
        Overlap,
        Block,
        Max
    }
}
