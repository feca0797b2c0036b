using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Linq;

namespace TorreVik
{

    /// <summary>
    /// A stove slot. occuped says a meal sits on it, and cooking says the timed sprite sequence is
    /// still running.
    /// </summary>
    public class Fire : MonoBehaviour
    {
        public MealStatus mealCooking;
        public Image circleTimer;
        bool occuped;
        bool cooking;
        public SpriteRenderer alertSpr;
        public List<Sprite> spriteListCooking;
        public Sprite spriteEmptyFire;
        public Image imageSpr;
        public GameObject coockedFX;
        public GameObject thrashFX;

        public void SetOccuped(bool _occuped)
        {
            // Establece la boolean de occuped
            occuped = _occuped;
        }

        public bool IsOccuped()
        {
            // Devuele saber si est ocupado
            return occuped;
        }

        public void SetCooking(bool _cooking)
        {
            // pone la boolean de cooking
            cooking = _cooking;
        }

        /// <summary>
        /// A second start while already cooking stops the running coroutine first, so two sequences
        /// never change the sprite at once.
        /// </summary>
        public void StartCooking()
        {
            // Hace una corrutina que va cambiando de estado entre medio rato de los cooking
            if(cooking == true){
                StopAllCoroutines();
            }
            StartCoroutine(Cooking());
        }
        /// <summary>
        /// Reads the sprite list from mealCooking.fire, not from this stove, so the meal must be
        /// linked to a stove before cooking starts.
        /// </summary>
        IEnumerator Cooking(){
            // The fill drains over as many seconds as there are sprites. With 4 sprites it empties
            // in 4 s, while the frames change at 0.75, 1.5 and 2.25 s.
            imageSpr.DOFillAmount(0,mealCooking.fire.spriteListCooking.Count);
            // Index 0 stands for the unlit stove, so the frames start at 1. With fewer than two
            // sprites the for loop never runs and the while loop repeats every frame.
            while(cooking){
                // comienza el cocinado con la img estando con alpha = 1, empezando desde el siguiente index de la lista, para que simule que el primero est el apagado, la comprobacin est en el enumerato del for
                for(int i = 1; i < mealCooking.fire.spriteListCooking.Count; i++){
                    // Genera la espera entre frames y les cambia segn el index
                    yield return new WaitForSeconds(0.75f);
                    Debug.Log("Bucle infinito " + i);
                    ChangeStatusImage(i);
                    // Reaching the last sprite is the burnt state. The meal stops snapping to the
                    // centre and cooking ends.
                    if(mealCooking.fire.spriteListCooking.Count == i+1){
                        // * Cambiar el status a cambio de imagen, que ahora es quemado
                        mealCooking.GetComponent<Draggable>().centerTo = false;
                        cooking = false;
                        break;
                    }
                }

                yield return new WaitForSeconds(0.0f); 
            }
            // When cooking ends, every child object of the stove is destroyed.
            foreach(Transform child in transform){
                Destroy(child.gameObject);
            }
        }

        /// <summary>
        /// Frees the stove. The meal is flagged to go back to its start position and the image
        /// drops to frame 0 before the reference is cleared.
        /// </summary>
        public void ChangeStatusEmpty()
        {
            if(mealCooking != null){
                mealCooking.GetComponent<Draggable>().restartPosition = true;
                ChangeStatusImage(0);
            }
            mealCooking = null;
            occuped = false;
            cooking = false;
        }

        // Analiza un index en concreto de la lista de sprites
        public void ChangeStatusImage(int _index, bool wasCooking = false){
            // At or past the last frame the sprite only changes when wasCooking is true. Otherwise
            // the burnt image is kept.
            if(_index >= mealCooking.fire.spriteListCooking.Count - 1){
                if (wasCooking == true){
                    // The sprite is swapped only after the 0.4 s fade finishes, and mealCooking is
                    // read at that later moment.
                    imageSpr.DOFade(1,0.4f).OnComplete(() => {
                        imageSpr.sprite = mealCooking.fire.spriteListCooking.Last();
                    });
                }
            }else{
                imageSpr.DOFade(1,0.4f).OnComplete(() => {
                    imageSpr.sprite = mealCooking.fire.spriteListCooking[_index];
                });
            }
        }
        

        /// <summary>
        /// Copies the entries into a new list, so later changes to the caller's list do not affect
        /// this stove.
        /// </summary>
        public void SetSprites(Sprite _empty, List<Sprite> _cookingList)
        {
            // Inicializar los sprites para cuando est el melaCooking en ella.
            spriteEmptyFire = _empty;
            spriteListCooking = new List<Sprite>();
            foreach(Sprite sprite in _cookingList){
                spriteListCooking.Add(sprite);
            }
        }

        public void DisableFireOnGame()
        {
            // Desactiva el componente de fire en la pantalla
        }
    }
}
