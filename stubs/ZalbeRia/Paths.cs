// Stands in for the engine's managed API: the engine's project folders. The content folder is the
// one Application.streamingAssetsPath names, given with a closing slash so callers append to it.
namespace ZalbeRia
{
    public static class Paths
    {
        public static string ContentPath { get { return Application.streamingAssetsPath + "/"; } }
    }
}
