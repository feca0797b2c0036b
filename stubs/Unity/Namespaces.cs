// Stand-in for Unity: namespaces the game imports but calls nothing in. A C# namespace exists in
// an assembly only through a type, so each holds one internal marker.
namespace UnityEditor { internal static class Marker { } }
namespace UnityEngine.SceneManagement { internal static class Marker { } }
namespace UnityEngine.Networking { internal static class Marker { } }
