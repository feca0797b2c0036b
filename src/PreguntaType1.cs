/*
 * Fills the type-1 question panel from the fields of Ejercicios, so Ejercicios.LoadTipo1 has to
 * run first. LoadData writes the prompt and puts each option's text on a button, styling the
 * button by whether the option is correct; in mode 2 it also shows a right or wrong icon.
 * IsCorrectAnswer1 reads the result back from the label colors that LoadData set.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik {
    public class PreguntaType1 : MonoBehaviour {
        public GameController gameController;
        public OrderTab orderTab;

        public TextMeshProUGUI titlePreguntaTMP;
        public TextMeshProUGUI textPregunta1TMP;
        public List<Button> buttonOptions1;

        public static HashSet<KeyValuePair<string, bool>> opciones;

        public Sprite correctSpr;
        public Sprite incorrectSpr;

        #region GETTERS_Y_SETTERS
        /// <summary>
        /// Returns true at the first label that is exactly opaque white; of the colors LoadData
        /// sets, only the labels of false options get white (except "SOLUCION: " in mode 2), and
        /// dispCorrectFrame never matches.
        /// </summary>
        public bool IsCorrectAnswer1() {
            foreach (Button button in buttonOptions1) {
                // Child 0 of each button has to be its label, and child 1 a holder with an Image
                // at index 0 and another object at index 1.
                if (button.transform.GetChild(0).GetComponent<TextMeshProUGUI>().color == new Color32(255, 255, 255, 255)) {
                    return true;
                }
            }
            return false;
        }
        public TextMeshProUGUI GetTitleTMP() {
            return titlePreguntaTMP;
        }
        public TextMeshProUGUI GetPreguntaTMP() {
            return textPregunta1TMP;
        }
        public List<Button> GetAllButtonsOptions() {
            return buttonOptions1;
        }
        #endregion

        /// <summary> 0: Normal, 1: Error, 2: Feedback </summary>
        public void LoadData( int _mode ) {
            // Only the prompt is set here; the title is left as it is.
            textPregunta1TMP.text = Ejercicios.enunciadoType1;

            // Pregunta es Opcion Correcta?
            Color dispCorrect = new Color32(235, 245, 255, 255);
            Color dispIncorrect = new Color32(82, 82, 82, 255);
            Color dispCorrectFrame = new Color32(82, 200, 255, 255);
            string optionsText = "";
            foreach (KeyValuePair<string, bool> option in Ejercicios.opcionesType1) {
                optionsText += option.Key;
                optionsText += ", ";
            }
            Debug.Log("LIST USED 1: " + optionsText);
            // Counting the options lets the loop fill the buttons from the end: with 4 options,
            // the first option enumerated goes to button 3 and the last to button 0. If there are
            // more options than buttons, the index throws; extra buttons keep their old text.
            int optionsLeft = 0;
            Debug.LogError("ERA: " + textPregunta1TMP.text);
            foreach (KeyValuePair<string, bool> option in Ejercicios.opcionesType1) {
                Debug.LogError("ESTA: " + option.Key);
                optionsLeft++;
            }
            foreach (KeyValuePair<string, bool> option in Ejercicios.opcionesType1) {
                buttonOptions1[optionsLeft - 1].transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = option.Key;
                // Correct options get the blue label in every mode, but their background and icon
                // change only in mode 2, so in modes 0 and 1 the background keeps its previous
                // color.
                if (option.Value == true) {
                    if (_mode == 2) {
                        buttonOptions1[optionsLeft - 1].image.color = dispCorrect;
                        buttonOptions1[optionsLeft - 1].transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = correctSpr;
                        buttonOptions1[optionsLeft - 1].transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(true);
                    }
                    buttonOptions1[optionsLeft - 1].transform.GetChild(0).GetComponent<TextMeshProUGUI>().color = dispCorrectFrame;
                }
                else {
                    // In mode 2, an option whose text is exactly "SOLUCION: " is styled as correct
                    // even though its value is false.
                    if (_mode == 2 && option.Key == "SOLUCION: ") {
                        buttonOptions1[optionsLeft - 1].image.color = dispCorrect;
                        buttonOptions1[optionsLeft - 1].transform.GetChild(0).GetComponent<TextMeshProUGUI>().color = dispCorrectFrame;
                        buttonOptions1[optionsLeft - 1].transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = correctSpr;
                        buttonOptions1[optionsLeft - 1].transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(true);
                    }
                    else {
                        // Every other false option gets a dark background and a white label.
                        buttonOptions1[optionsLeft - 1].image.color = dispIncorrect;
                        buttonOptions1[optionsLeft - 1].transform.GetChild(0).GetComponent<TextMeshProUGUI>().color = Color.white;
                        if (_mode == 2) {
                            buttonOptions1[optionsLeft - 1].transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = incorrectSpr;
                            buttonOptions1[optionsLeft - 1].transform.GetChild(1).transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                }
                optionsLeft--;
            }
        }
    }
}
