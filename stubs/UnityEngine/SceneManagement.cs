// Stand-in for the Unity engine: the scripts only name this namespace in a using directive.
namespace UnityEngine.SceneManagement
{
    public class SceneManager { }
}
