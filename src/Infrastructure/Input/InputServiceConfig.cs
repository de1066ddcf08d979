/*
 * Asset pointing at the InputActionAsset that InputService loads; Config registers it in the
 * locator's single-asset map.
 */
using Code.Infrastructure.Generators;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Code.Infrastructure.Input
{
    [Config("Configs/InputService")]
    [CreateAssetMenu(fileName = "InputService", menuName = "Configs/InputService")]
    public class InputServiceConfig: ScriptableObject
    {
        public InputActionAsset inputActionAsset;
    }
}
