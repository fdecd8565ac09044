// Stand-in for Unity's scene manager (the engine can't run here): the load happens at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Player.RequestLoad(sceneName);
    }
}

// Stand-in for Unity's serialization namespace, which bolum_manager imports.
namespace UnityEngine.Serialization
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class FormerlySerializedAsAttribute : System.Attribute { public FormerlySerializedAsAttribute(string oldName) { } }
}
