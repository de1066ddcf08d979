// Stand-in for UnityEngine.Resources: an asset is a JSON file under Resources/ beside the program.
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object =>
            File.Exists(AssetFile.PathOf("Resources/" + path)) ? (T)AssetFile.Load(typeof(T), "Resources/" + path) : null;
    }
}
