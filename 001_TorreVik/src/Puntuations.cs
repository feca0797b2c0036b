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

        // devuelve int del objeto stars del PP
        public static int GetStars(){
            return 0;
        }

        // devuelve int del objeto ladrillitos del PP
        public static int GetLadrillos(){
            return 0;
        }

        // Editas el pp ( GameController.SaveGameProgress())
        public void SaveProgress(){
            // Devuelve en el controllador el numeor de estrellas
        }

        // Editas el PP Stars
        public void SetStars(int _stars){
            // En funcion del int de estrellas activas en el obj de stars
        }
        // Este metodo se usa para incrementar o disminuir la variable que muestra el los puntos que lleva del panel de puntuacion en funcion de los hijos bien o mal
        public void UpdatePreguntasNums(int total, int correctas){
            // Utilizamos la diviso de enteros, donde te quita todo lo que tenga despues de la coma, y actualizamos ambos contadores en funcion de laq totalidad y los correctos
        }

        public void IncrementCorrectTicket(){
            // Incrementamos el tanto de correctos y actualizamos los paneles con el metodo de uodate preguntas
            // Puntuamos en el sPoints llamando al IncrementPoints con la cantidad deseada + GetTicket().score
        }

        public void IncrementIncorrectTicket(){
            // Incrementamos el tanto de icorrectos y actualizamos los paneles con el metodo de uodate preguntas
            // Quitamos el lostTicket
        }

        public void IncrementLostsTicket(){
            // Incrementamos el tanto de perdidos y actualizamos los paneles con el metodo de uodate preguntas
        }

        /// <summary>
        /// With the defaults, a call counts as a lost ticket.
        /// </summary>
        public void IncrementPuntuations(bool isCorrect = false, bool isLost = true){
            //Saca los puntos del ticket
        }

        // Al final del juego cuando se pierden las vidas (Si penseis que pierde con las vidas de las preguntas) Este metodo se encarga de todo el final del juego, de la programacin de las puntuations con los sisries points, reseteando las puntuations a futuro etc
        public void OnGameEnds(){
            // Stop del tiempo
            // Pone a true el image Trigger
            // aplicamos 100 de puntos si llevas todos los tickets correctos
            // Guardamos los puntos con los SeriePoints
            // Se actualizan las estrellas
            // Se finaliza en la interfaz el Puntuations
        }
    }
}
