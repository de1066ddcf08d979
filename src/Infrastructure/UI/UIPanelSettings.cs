/*
 * A many-asset config, which ConfigLocator holds as one string key for the whole type.
 */
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Infrastructure.UI
{
    [Config("Configs/UI/UIPanelSettings", true)]
    [CreateAssetMenu(fileName = "UIPanelSettings", menuName = "Configs/UI/UIPanelSettings")]
    public class UIPanelSettings : ScriptableObject
    {
    }
}
