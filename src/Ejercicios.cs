/*
 * Holds the exercise now on screen in static fields that the question panels read in their
 * LoadData. Datos parses the JSON text asset once into EjerciciosData. LoadTipo1, LoadTipo2 and
 * LoadTipo3 each pick an entry from their list with a running counter that wraps around, then copy
 * its title, prompts and answers into the public fields. A Load call has to run before the
 * matching panel's LoadData, and all of this state lives as long as the app runs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TorreVik {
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
        /// Each option is stored as a (text, correct) pair; because this is a HashSet, two
        /// identical pairs collapse into one, and enumeration order is not guaranteed to follow the
        /// file.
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
        /// Pairs of field name and expected word; PreguntaType2.IsCorrect compares the selected
        /// pairs to this set with SetEquals, so a single extra or missing pair makes the answer
        /// wrong.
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
        /// <summary>
        /// Types already shown: the exercise window shows type 1, then type 2, then type 3.
        /// </summary>
        public static bool type1Used;
        public static bool type2Used;

        public static void SetType1Used() { type1Used = true; }
        public static void SetType2Used() { type2Used = true; }

        /// <summary>
        /// The first time takes the next type-1 exercise of the file; later calls load the same
        /// one again.
        /// </summary>
        public static void LoadTipo1( bool isFirstTime ) {
            if (isFirstTime) {
                // The counter is read, then incremented, then wrapped by the list size: with 3
                // exercises, first-time calls pick 0, 1, 2, 0. An empty tipo1 list makes the
                // modulo throw DivideByZeroException.
                actualTipo1 = siguienteTipo1++ % Datos().tipo1.Count;
            }
            // Until the first call with true, actualTipo1 is still 0, so a call with false loads
            // the first exercise.
            Tipo1 ejercicio = Datos().tipo1[actualTipo1];
            title = ejercicio.titulo;
            enunciadoType1 = ejercicio.enunciado;
            // Both sets are new objects on each call, so a set fetched earlier keeps the options
            // of the previous exercise.
            opcionesType1 = new HashSet<KeyValuePair<string, bool>>();
            opcionesCorrectasType1 = new HashSet<KeyValuePair<string, bool>>();
            foreach (Opcion opcion in ejercicio.opciones) {
                opcionesType1.Add(new KeyValuePair<string, bool>(opcion.texto, opcion.correcta));
                if (opcion.correcta) {
                    opcionesCorrectasType1.Add(new KeyValuePair<string, bool>(opcion.texto, opcion.correcta));
                }
            }
        }

        /// <summary>
        /// Each call takes the next type-2 exercise of the file, going round.
        /// </summary>
        public static void LoadTipo2() {
            // Same wrap-around as type 1, but the picked index is not stored, so each call moves
            // on to the next exercise.
            Tipo2 ejercicio = Datos().tipo2[siguienteTipo2++ % Datos().tipo2.Count];
            title = ejercicio.titulo;
            fraseType2 = ejercicio.frase;
            opcionesType2 = new List<string>(ejercicio.opciones);
            palabrasType2 = new HashSet<KeyValuePair<string, string>>();
            foreach (Hueco hueco in ejercicio.huecos) {
                palabrasType2.Add(new KeyValuePair<string, string>(hueco.nombre, hueco.palabra));
            }
        }

        /// <summary>
        /// Each call takes the next type-3 exercise of the file, going round. correctasType3 is a
        /// copy, since PreguntaType3 removes the words found from it.
        /// </summary>
        public static void LoadTipo3() {
            Tipo3 ejercicio = Datos().tipo3[siguienteTipo3++ % Datos().tipo3.Count];
            title = ejercicio.titulo;
            opcionesType3 = new List<string>(ejercicio.opciones);
            correctasType3 = new List<string>(ejercicio.correctas);
        }

        /*
        * =====================================
        * ===============DATA==================
        * =====================================
        */
        private static EjerciciosData datos;
        /// <summary>
        /// The counters start at 0 and nothing in this class resets them, so the sequence carries
        /// on across exercise windows.
        /// </summary>
        private static int actualTipo1;
        private static int siguienteTipo1;
        private static int siguienteTipo2;
        private static int siguienteTipo3;

        /// <summary>
        /// The exercises come from the text asset Resources/Ejercicios, read once.
        /// </summary>
        private static EjerciciosData Datos() {
            if (datos == null) {
                // The UnityEngine prefix selects the engine's asset loader rather than the
                // Resources class that ConfigLoader uses.
                datos = JsonUtility.FromJson<EjerciciosData>(UnityEngine.Resources.Load<TextAsset>("Ejercicios").text);
            }
            return datos;
        }

        /// <summary>
        /// JsonUtility only fills classes marked Serializable, matching public field names to JSON
        /// keys, so renaming a field stops it being read from the file.
        /// </summary>
        [System.Serializable]
        public class EjerciciosData {
            public List<Tipo1> tipo1;
            public List<Tipo2> tipo2;
            public List<Tipo3> tipo3;
        }

        [System.Serializable]
        public class Tipo1 {
            public string titulo;
            public string enunciado;
            public List<Opcion> opciones;
        }

        [System.Serializable]
        public class Opcion {
            public string texto;
            public bool correcta;
        }

        /// <summary>
        /// Each hueco names the text field of PreguntaType2 that must hold palabra.
        /// </summary>
        [System.Serializable]
        public class Tipo2 {
            public string titulo;
            public string frase;
            public List<string> opciones;
            public List<Hueco> huecos;
        }

        [System.Serializable]
        public class Hueco {
            public string nombre;
            public string palabra;
        }

        [System.Serializable]
        public class Tipo3 {
            public string titulo;
            public List<string> opciones;
            public List<string> correctas;
        }
    }
}
