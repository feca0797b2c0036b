using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik {
    public class PreguntaType3 : MonoBehaviour {
        /*
         * ==============================
         * ===== GAME ELEMENTS ==========
         * ==============================
         */
        public TextMeshProUGUI titlePreguntaTMP;
        public TextMeshProUGUI textPreguntaTMP;

        public TextMeshProUGUI listaEncontradasTMP;
        public TextMeshProUGUI numEncontradasTMP;

        public TextMeshProUGUI listaErroneasTMP;
        public TextMeshProUGUI palabraActualTMP;

        public List<Button> buttonOptions;
        public Button clearBtn;
        public Button checkBtn;

        #region GETTERS_Y_SETTERS
        //Check if is correct
        public List<string> GetCorrectAnswer() {
            List<string> correctAnswer = new List<string>();
            foreach (var word in Ejercicios.correctasType3) {
                correctAnswer.Add(word);
            }
            return correctAnswer;
        }
        // Get The selected answer on the ended of day
        public List<string> GetSelectedAnswer() {
            return new List<string>(listaEncontradasTMP.text.Split(", ", System.StringSplitOptions.RemoveEmptyEntries));
        }
        public bool IsCorrect() {
            var correctAnswer = GetCorrectAnswer();
            var selectedAnswer = GetSelectedAnswer();
            // Words found leave correctasType3, so the answer is right once every word still to
            // find is among those found.
            return correctAnswer.TrueForAll(palabra => selectedAnswer.Contains(palabra));
        }
        // From parent
        public TextMeshProUGUI GetTitleTMP() {
            return titlePreguntaTMP;
        }
        // From parent
        public TextMeshProUGUI GetPreguntaTMP() {
            return textPreguntaTMP;
        }
        // From parent
        public List<Button> GetButtonsOptions() {
            return buttonOptions;
        }
        #endregion


        public void LoadData() {
            titlePreguntaTMP.text = Ejercicios.title;

            // opcionesType3 must have at least as many entries as there are buttons.
            for (int i = 0; i < buttonOptions.Count; i++) {
                buttonOptions[i].transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = Ejercicios.opcionesType3[i];
                string option = Ejercicios.opcionesType3[i];
                buttonOptions[i].onClick.RemoveAllListeners();
                buttonOptions[i].onClick.AddListener(() => AddOptionButtonAction(option));
            }
            ClearText();
        }

        // Acciones sobre botones
        public void AddOptionButtonAction( string option ) {
            // No podemos poner una palabra si ya tenemos el check.
            if (checkBtn.interactable == true) {
                return;
            }

            string currentWord = palabraActualTMP.text;
            // The cap is checked before appending, and one option can add several characters, so
            // the text can still pass 10.
            if (currentWord.Length >= 10) {
                Debug.Log("Error no puede tener mas de 10 caracteres");
                return;
            }
            palabraActualTMP.text += option;
            // A word of 10 letters can be checked.
            checkBtn.interactable = palabraActualTMP.text.Length >= 10;
        }
        public void CheckButonAction() {
            string answer = palabraActualTMP.text;
            // No hease check y Clean si esta mal escrita
            if (answer.Contains(" ") || answer.Length!=10) {
                return;
            }

            if (Ejercicios.correctasType3.Exists(x => x == answer)) {
                // Si esta comprobado esta bien
                OnCorrectAnswerChecked(answer);
                return;
            }

            // Si no esta bien, podemos eliminar y escribir otra vez.
            ClearText();
        }
        public void OnCorrectAnswerChecked( string answerChecked ) {
            // Añadimos a la lista de encontradas
            listaEncontradasTMP.text += answerChecked + ", ";
            // Removing the word stops it from being counted twice. This changes the shared static
            // list.
            Ejercicios.correctasType3.Remove(answerChecked);
            // Expects the text to start with "Encontradas: ". Substring(12) leaves " 2", which
            // int.Parse accepts, so "Encontradas: 2" becomes 3. Any other prefix makes the parse
            // throw.
            numEncontradasTMP.text = "Encontradas: " + (int.Parse(numEncontradasTMP.text.Substring(12)) + 1);

            // Si las hemos encontrado todas, acabamos el juego.
            if (Ejercicios.correctasType3.Count <= 0) {
                FindObjectOfType<EditorWindowControl>().FinishEjercicio();
                return;
            }

            // Limpiamos la palabra actual
            ClearText();
        }
        public void ClearText() {
            palabraActualTMP.text = "";
            checkBtn.interactable = false;
        }
    }
}
