/*
 * Partial ConfigLoader component part holding one static level value that starts at zero.
 */
using UnityEngine;

namespace TorreVik
{
    public partial class ConfigLoader : MonoBehaviour
    {
        public static int levelLoaded = 0;
    }
}
