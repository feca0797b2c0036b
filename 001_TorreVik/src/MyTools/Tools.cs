using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEditor;

namespace MyTools{
    /// <summary>
    /// Shared helpers. As shown every method returns null.
    /// </summary>
    public static class Tools{

        public static string GenerateConnectionURL(string URL)
        {
            return null;
        }

        /// <summary>
        /// Turns a string into a list of digits. DigitosAString does the reverse.
        /// </summary>
        public static List<int> StringADigitos(string cadena)
        {
            return null;
        }

        public static string DigitosAString(List<int> lista)
        {
            return null;
        }
    }
}
