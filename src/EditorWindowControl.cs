using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace TorreVik
{
    /// <summary>
    /// The exercise window that opens each level: type 1, then type 2, then type 3 on later
    /// levels. When the exercise ends, a right answer pays coins into the wallet and the order
    /// tab's alert asks to go on to the order panel.
    /// </summary>
    public class EditorWindowControl : MonoBehaviour
    {
        /// <summary>
        /// Coins a right answer pays into the wallet.
        /// </summary>
        public const int COINS_RIGHT_ANSWER = 5;

        public PreguntaType1 preguntaType1;
        public PreguntaType2 preguntaType2;
        public PreguntaType3 preguntaType3;
        public TextMeshProUGUI fraseType2TMP;
        public Button finishBtn;
        public OrderTab orderTab;
        public Wallet wallet;

        private int tipo;
        private bool judged;
        private bool isCorrect;

        public void OpenEjercicio()
        {
            tipo = !Ejercicios.type1Used ? 1 : !Ejercicios.type2Used ? 2 : 3;
            judged = false;
            gameObject.SetActive(true);
            preguntaType1.gameObject.SetActive(tipo == 1);
            preguntaType2.gameObject.SetActive(tipo == 2);
            preguntaType3.gameObject.SetActive(tipo == 3);
            // Types 1 and 2 end with the finish button, type 3 once every word is found.
            finishBtn.gameObject.SetActive(tipo != 3);

            if (tipo == 1)
            {
                Ejercicios.LoadTipo1(true);
                preguntaType1.GetTitleTMP().text = Ejercicios.title;
                preguntaType1.LoadData(0);
                Ejercicios.SetType1Used();
            }
            else if (tipo == 2)
            {
                Ejercicios.LoadTipo2();
                preguntaType2.LoadData();
                fraseType2TMP.text = Ejercicios.fraseType2;
                Ejercicios.SetType2Used();
            }
            else
            {
                Ejercicios.LoadTipo3();
                preguntaType3.LoadData();
            }
        }

        /// <summary>
        /// Judges the exercise once (type 1 then shows its feedback), pays a right answer, and
        /// asks to go on. Asking again, after the alert was cancelled, pays nothing more.
        /// </summary>
        public void FinishEjercicio()
        {
            if (!judged)
            {
                judged = true;
                if (tipo == 1)
                {
                    isCorrect = preguntaType1.IsCorrectAnswer1();
                    preguntaType1.LoadData(2);
                }
                else if (tipo == 2)
                {
                    isCorrect = preguntaType2.IsCorrect();
                }
                else
                {
                    isCorrect = preguntaType3.IsCorrect();
                }

                if (isCorrect)
                    wallet.StartCoroutine(wallet.IncrementWalletCoins(COINS_RIGHT_ANSWER, true));
            }

            orderTab.ShowAlertPanelToCloseAnswer(isCorrect
                ? "¡Respuesta correcta! Ganas " + COINS_RIGHT_ANSWER + " monedas. ¿Vamos a pedir ingredientes?"
                : "Respuesta incorrecta. ¿Vamos a pedir ingredientes?");
        }
    }
}
