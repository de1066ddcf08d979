/*
 * Clip-type map brush; when Tremble imports it, its GameObject is put on the Environment layer.
 */
using TinyGoose.Tremble;
using UnityEngine;

namespace Code.Game.OfficeGame.Location
{
    [BrushEntity(null, null, BrushType.CLIP)]
    public class InvisibleWall : MonoBehaviour, IOnImportFromMapEntity
    {
        public void OnImportFromMapEntity(MapBsp mapBsp, BspEntity entity)
        {
            gameObject.layer = LayerMask.NameToLayer("Environment");
        }
    }
}
