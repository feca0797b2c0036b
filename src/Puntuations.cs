using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// End-of-game score panel. It counts correct, wrong and missed tickets and turns them into a
    /// percentage, points and stars.
    /// </summary>
    public class Puntuations : MonoBehaviour
    {
        /// <summary>
        /// PlayerPrefs keys of the saved stars and points, which GameController.SaveGameProgress
        /// writes.
        /// </summary>
        public const string STARS_KEY = "Stars";
        public const string LADRILLOS_KEY = "Ladrillos";
        /// <summary>
        /// Points a right ticket scores, and the bonus when every ticket of the level was right.
        /// </summary>
        public const int POINTS_CORRECT_TICKET = 10;
        public const int POINTS_ALL_CORRECT = 100;
        /// <summary>
        /// Lowest percentage of right tickets that earns three, two and one stars.
        /// </summary>
        public const int PERCENT_3_STARS = 90;
        public const int PERCENT_2_STARS = 60;
        public const int PERCENT_1_STAR = 30;

        public TextMeshProUGUI correctsTxtTMP; // Correctos en preguntas
        public TextMeshProUGUI correctsNumTMP; // Correctos en preguntas que lleva el numero
        public TextMeshProUGUI incorrectsTxtTMP; // Incorrectos ya que en general respuesta incorrecta tambin hace perder el juego, si no complicamos mucho el juego y llevara mucho tiempo
        public TextMeshProUGUI incorrectsNumTMP; // Incorrectos del numero en preguntas
        public TextMeshProUGUI lostsTxtTMP; // Perdidos por no hacerlo a tiempo
        public TextMeshProUGUI lostsNumTMP; // Perdidos por no hacerlo a tiempo en nmero
        public TextMeshProUGUI preguntasTxtTMP; // Representacion de porcentaje de preguntas acertadas
        public TextMeshProUGUI preguntasNumTMP; // Porcentaje nmero
        public GameObject imageTrigger;
        public Button closeBtn;
        public Button restartBtn;
        public SpriteRenderer inc1;

        private int corrects;
        private int incorrects;
        private int losts;
        private int points;

        // devuelve int del objeto stars del PP
        public static int GetStars(){
            return PlayerPrefs.GetInt(STARS_KEY);
        }

        // devuelve int del objeto ladrillitos del PP
        public static int GetLadrillos(){
            return PlayerPrefs.GetInt(LADRILLOS_KEY);
        }

        // Editas el pp ( GameController.SaveGameProgress())
        public void SaveProgress(){
            // Devuelve en el controllador el numeor de estrellas
            FindObjectOfType<GameController>().SaveGameProgress(GetStars(), points);
        }

        // Editas el PP Stars
        public void SetStars(int _stars){
            // En funcion del int de estrellas activas en el obj de stars
            PlayerPrefs.SetInt(STARS_KEY, _stars);
        }
        // Este metodo se usa para incrementar o disminuir la variable que muestra el los puntos que lleva del panel de puntuacion en funcion de los hijos bien o mal
        public void UpdatePreguntasNums(int total, int correctas){
            // Utilizamos la diviso de enteros, donde te quita todo lo que tenga despues de la coma, y actualizamos ambos contadores en funcion de laq totalidad y los correctos
            preguntasNumTMP.text = (correctas * 100 / total) + "%";
        }

        public void IncrementCorrectTicket(){
            // Incrementamos el tanto de correctos y actualizamos los paneles con el metodo de uodate preguntas
            // Puntuamos en el sPoints llamando al IncrementPoints con la cantidad deseada + GetTicket().score
            corrects++;
            correctsNumTMP.text = corrects.ToString();
            points += POINTS_CORRECT_TICKET;
            UpdatePreguntasNums(corrects + incorrects + losts, corrects);
        }

        public void IncrementIncorrectTicket(){
            // Incrementamos el tanto de icorrectos y actualizamos los paneles con el metodo de uodate preguntas
            // Quitamos el lostTicket
            incorrects++;
            incorrectsNumTMP.text = incorrects.ToString();
            UpdatePreguntasNums(corrects + incorrects + losts, corrects);
        }

        public void IncrementLostsTicket(){
            // Incrementamos el tanto de perdidos y actualizamos los paneles con el metodo de uodate preguntas
            losts++;
            lostsNumTMP.text = losts.ToString();
            UpdatePreguntasNums(corrects + incorrects + losts, corrects);
        }

        /// <summary>
        /// With the defaults, a call counts as a lost ticket.
        /// </summary>
        public void IncrementPuntuations(bool isCorrect = false, bool isLost = true){
            //Saca los puntos del ticket
            if (isCorrect)
                IncrementCorrectTicket();
            else if (isLost)
                IncrementLostsTicket();
            else
                IncrementIncorrectTicket();
        }

        // Al final del juego cuando se pierden las vidas (Si penseis que pierde con las vidas de las preguntas) Este metodo se encarga de todo el final del juego, de la programacin de las puntuations con los sisries points, reseteando las puntuations a futuro etc
        public void OnGameEnds(){
            // Stop del tiempo
            Time.timeScale = 0;
            // Pone a true el image Trigger
            imageTrigger.SetActive(true);
            // aplicamos 100 de puntos si llevas todos los tickets correctos
            if (corrects > 0 && incorrects == 0 && losts == 0)
                points += POINTS_ALL_CORRECT;
            // Guardamos los puntos con los SeriePoints
            // Se actualizan las estrellas
            int total = corrects + incorrects + losts;
            int percent = total == 0 ? 0 : corrects * 100 / total;
            SetStars(percent >= PERCENT_3_STARS ? 3 : percent >= PERCENT_2_STARS ? 2 : percent >= PERCENT_1_STAR ? 1 : 0);
            SaveProgress();
            // Se finaliza en la interfaz el Puntuations
        }
    }
}
