/*
 * Settings asset that CameraFactory loads through Addressables and copies onto the created camera;
 * the Config attribute lets the generator add it to the config locator.
 */
using Code.Infrastructure.Generators;
using UnityEngine;
using Alchemy.Inspector;

namespace Code.Infrastructure.Camera
{
    [CreateAssetMenu(fileName = "GameCamera", menuName = "Configs/Camera/CameraConfig")]
    [Config("Configs/Camera/CameraConfig")]
    public class GameCamera: ScriptableObject
    {
        public bool Orthographic;
        [ShowIf("Orthographic")]public float OthographicSize;
        [HideIf("Orthographic")]public float FieldOfView;
        public float NearClip;
        public float FarClip;
        public bool PostProcessing;
        public bool RenderShadows;
        public CameraClearFlags ClearFlags;
    }
}
