using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik {
    public class PreguntaType2 : MonoBehaviour {
        /*
         * ==============================
         * ===== GAME ELEMENTS ==========
         * ==============================
         */
        public TextMeshProUGUI titlePreguntaTMP;
        public List<TextMeshProUGUI> textPreguntasTMPs;
        public List<TextMeshProUGUI> optionsTMPs;

        // Metodo para comprobar si la respuesta con la que hemos rellenado la siguiente pregunta es correcta.
        public HashSet<KeyValuePair<string, string>> GetCorrectAnswer() {
            return Ejercicios.palabrasType2;
        }
        public HashSet<KeyValuePair<string, string>> GetSelectedAnswer() {
            HashSet<KeyValuePair<string, string>> selectedOptions = new HashSet<KeyValuePair<string, string>>();

            foreach (var pregunta in textPreguntasTMPs) {
                // Tenia split el salto de linea pero ya no hay porque se esta viendo el feedback de la pregunta directamente
                if (pregunta.text.Contains(" ")) {
                    // The text is taken as the answer as written, without matching it against the
                    // options.
                    selectedOptions.Add(new KeyValuePair<string, string>(pregunta.name, pregunta.text));
                    continue; // Pasamos a la siguiente pregunta
                }
                foreach (var opcion in optionsTMPs) {
                    // The option's first character is dropped before a case-insensitive compare,
                    // so an empty option text throws. The stored value keeps the question's
                    // original text.
                    if (opcion.text.ToLower().Substring(1) == pregunta.text.ToLower()) {
                        selectedOptions.Add(new KeyValuePair<string, string>(pregunta.name, pregunta.text));
                    }
                }
            }
            return selectedOptions;
        }
        /// <summary>
        /// SetEquals ignores order, but both name and text must match for every entry.
        /// </summary>
        public bool IsCorrect() {
            var correctAnswer = GetCorrectAnswer();
            var selectedAnswer = GetSelectedAnswer();
            return correctAnswer.SetEquals(selectedAnswer);
        }
        #region GETTERS_Y_SETTERS
        //From parent 
        public TextMeshProUGUI GetTitleTMP() {
            return titlePreguntaTMP;
        }
        //From parent 
        public List<TextMeshProUGUI> GetPreguntaTMP() {
            return textPreguntasTMPs;
        }
        #endregion

        public void LoadData() {
            titlePreguntaTMP.text = Ejercicios.title;
            // opcionesType2 must have at least as many entries as there are option labels.
            for (int i = 0; i < optionsTMPs.Count; i++) {
                optionsTMPs[i].text = Ejercicios.opcionesType2[i];
            }
        }
    }
}
