using ObservableCollections;
using Reflex.Core;

namespace Code.Infrastructure.SceneLoader
{
    /// <summary>
    /// The containers of the loaded scenes; SceneLoader adds and removes them.
    /// </summary>
    public class SceneContainerManager : ISceneContainerManager
    {
        public ObservableDictionary<SceneId, Container> ScenesContainers { get; } = new();
    }
}
