using UnityEngine;

namespace Code.Game.Gameplay.Player
{
    /// <summary>
    /// The player prefab's movement component; the testing level registers it in the scene container.
    /// </summary>
    public class PlayerMovementController : MonoBehaviour
    {
    }
}
