using UnityEngine;

namespace TorreVik
{
    /// <summary>
    /// Keeps the chosen level in a static field so it survives scene loads.
    /// </summary>
    public class ConfigLoader : MonoBehaviour
    {
        public static void LoadConfig(int _levelLoaded)
        {
            levelLoaded = _levelLoaded;
        }

        public static int levelLoaded = 0;
    }
}
