using System.Collections.Generic;
using UnityEngine;

namespace TorreVik {
    /// <summary>
    /// Static state shared by the three question types. It is filled by the Load methods and read
    /// by the Pregunta components.
    /// </summary>
    public static class Ejercicios {
        /*
         * ====================================
         * ==============COMMON================
         * ====================================
         */
        [Header("Common")]
        public static string title;

        /*
         * ====================================
         * ===============TYPE 1===============
         * ====================================
         */
        [Header("Type 1")]
        public static string enunciadoType1;
        /// <summary>
        /// A set of (text, isCorrect) pairs: an identical text with the same flag collapses into
        /// one option. Enumeration order is not guaranteed.
        /// </summary>
        public static HashSet<KeyValuePair<string, bool>> opcionesType1;
        public static HashSet<KeyValuePair<string, bool>> opcionesCorrectasType1;

        /*
        * ====================================
        * ===============TYPE 2===============
        * ====================================
        */
        [Header("Type 2")]
        public static List<string> opcionesType2;
        public static string fraseType2;
        /// <summary>
        /// Keys are question object names and values the expected words. PreguntaType2 compares
        /// this set with SetEquals.
        /// </summary>
        public static HashSet<KeyValuePair<string, string>> palabrasType2;


        /*
        * ====================================
        * ===============TYPE 3===============
        * ====================================
        */
        [Header("Type 3")]
        public static List<string> opcionesType3;
        public static List<string> correctasType3;

        /*
        * =====================================
        * ============FUNCTIONS================
        * =====================================
        */
        public static void SetType1Used() { }
        public static void SetType2Used() { }

        public static void LoadTipo1( bool isFirstTime ) { }
        public static void LoadTipo2() { }
        public static void LoadTipo3() { }
    }
}
