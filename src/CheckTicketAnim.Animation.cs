using UnityEngine;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// Tick or cross shown over a ticket when it is judged. The same object is reused: it is moved
    /// onto each ticket and hidden again after 1.5 seconds.
    /// </summary>
    public partial class CheckTicketAnim : MonoBehaviour
    {
        public void StartAnim(Transform ticketLocation,bool isCorrect)
        {
            this.gameObject.SetActive(true);
            // Setting parent keeps the world position, so the local position and scale must be
            // reset right after to centre it on the ticket.
            this.transform.parent = ticketLocation; // Lo cambiamos de padre
            this.transform.localPosition = Vector3.zero; // Aseguramos que est en el centro simplemente staba un punto desplazado
            this.transform.localScale = new Vector3(0.4f,0.4f,0.4f); // Localscale tambin por que algunos son correctos y sin esto quedan muy pequeos
            // Both branches set the sprite because the object is reused. A tick left over from an
            // earlier ticket would otherwise remain.
            if(isCorrect){ // Dependiendo de si es correcto o no cambiar el spr
                this.GetComponent<SpriteRenderer>().sprite = correctSpr;
            }else{
                this.GetComponent<SpriteRenderer>().sprite = incorrectSpr;
                // Only the wrong result gets the extra shake along z, which makes it read as a
                // failure.
                this.transform.DOPunchPosition(new Vector3(0,0,0.5f),1f,2,10f); //Le movemos un poco la posicion para que se vea como que ha sido fallado
                this.transform.DOPunchScale(new Vector3(0,0,0.1f),1f,2,1f); //Hacemos como una pequea vibracion en la escala
            }
            // SetUpdate(true) lets this scale tween run even while Time.timeScale is 0. The punch
            // tweens and the Invoke below still follow scaled time.
            this.transform.DOScale(1f,1f).SetDelay(0.3f).SetUpdate(true); // Lo aumentamos de golpe, con un delay para que de tiempo a que el cambio de risa se vea
            this.transform.DOShakeScale(0.5f,new Vector3(0.5f,0.5f,0.5f),1, randomnessMode : ShakeRandomnessMode.Harmonic).SetUpdate(true); // animacion de shake alternativa
            this.transform.DOPunchScale(new Vector3(0.1f,0.1f,0.1f),0.5f,1,0.1f); // cambio de escala solo al inicio como conclusin de la animacion
            // 1.5 s covers the 0.3 s delay plus the 1 s scale tween before the object is hidden. A
            // hide still pending from an earlier ticket is cancelled so it can't cut this one short.
            CancelInvoke(nameof(DesactiveObject));
            Invoke(nameof(DesactiveObject),1.5f);
        }
        void DesactiveObject(){ // Desactiva el obj
            this.gameObject.SetActive(false);
        }
    }
}
