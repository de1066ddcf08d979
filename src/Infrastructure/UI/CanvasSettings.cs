/*
 * A single-asset config; ConfigLocator holds an AssetReference to its asset.
 */
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Infrastructure.UI
{
    [Config("Configs/UI/CanvasSettings")]
    [CreateAssetMenu(fileName = "CanvasSettings", menuName = "Configs/UI/CanvasSettings")]
    public class CanvasSettings : ScriptableObject
    {
    }
}
