/*
 * Monster state holder whose status starts at Birth.
 */
namespace AldaRix.FlyGame
{
    public class MonsterFlyGameData
    {        
        public FlyMonsterState Status = FlyMonsterState.Birth;
    }
}
