using UnityEngine;

namespace AldaRix.GameLogic
{
}
