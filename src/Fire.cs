using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// A grill that cooks one meal at a time. From 0 to 20 s it is raw, 20 to 23 s cooked (green),
    /// 23 to 30 s it shows a warning pulse, and at 30 s it is burnt (red). Removing the meal stops
    /// the timer.
    /// A stove slot. occuped says a meal sits on it, and cooking says the timed sprite sequence is
    /// still running.
    /// </summary>
    public class Fire : MonoBehaviour
    {
        public MealStatus mealCooking;

        private bool cooking = false;
        private bool occuped = false;

        public Image circleTimer;

        private Color initialColorCircle;

        private float maxTime = 30f;
        private float coockedTime = 20f;
        private float alertTime = 23f;
        private float trashTime = 30f;
        public SpriteRenderer alertSpr;

        private bool alertOn;

        public List<Sprite> spriteListCooking;

        public Sprite spriteEmptyFire;

        public Image imageSpr;

        bool coockedFXUsed = false;
        bool thrashFXUsed = false;

        public GameObject coockedFX;
        public GameObject thrashFX;


        // Start is called before the first frame update
        void Start()
        {
            // trashTime is forced to equal maxTime, so the burnt branch runs only on the frame the
            // timer reaches the end.
            trashTime = maxTime;
            
            initialColorCircle = circleTimer.color;
            ChangeStatusEmpty();
        }

        public void SetOccuped(bool _occuped){
            // Establece la boolean de occuped
            occuped = _occuped;
        }

        public bool IsOccuped(){
            // Devuele saber si est ocupado
            return occuped;
        }

        public void SetCooking( bool _cooking){
            // pone la boolean de cooking
            cooking = _cooking;
        }

        public void StartCooking()
        {
            // Hace una corrutina que va cambiando de estado entre medio rato de los cooking
            // Needs a meal taken from the trigger and a grill that is free.
            if(mealCooking == null) return;
            if(occuped) return;
            if(cooking) return;

            cooking = true;

            mealCooking.SaveNewRealParent( transform);
            mealCooking.SetRealParent();

            mealCooking.transform.DOMove(transform.position,0f);
            mealCooking.EnableAlphaSprite(false);

            StartCoroutine(Cooking());
        }

        private IEnumerator Cooking(){
            float timimg = 0f;
            cooking = true;
            occuped = true;
            mealCooking.ChangeStatus(0);

            circleTimer.fillAmount = 0f;
            circleTimer.color = initialColorCircle;
            ChangeStatusImage(0);

            // Half-second pause before timing starts.
            yield return new WaitForSeconds(0.5f);

            while (cooking && timimg < maxTime)
            {
                
                // While paused the timer holds, but the loop keeps yielding every frame.
                if(!GameController.pauseTimer){
                    timimg += Time.deltaTime;
                    
                }
                
                circleTimer.fillAmount = (timimg/maxTime);

                if(timimg >= coockedTime && timimg < alertTime){
                    mealCooking.ChangeStatus(1);
                    circleTimer.color = Color.green;
                    ChangeStatusImage(1);
                    if(!coockedFXUsed){
                        coockedFX.SetActive(true);
                        coockedFXUsed = true;
                    }
                }else if( timimg >= alertTime && timimg < trashTime){
                    if(!alertOn) AlertAnimation();
                }else if( timimg >= trashTime){
                    alertOn = false;
                    mealCooking.ChangeStatus(2);
                    circleTimer.color = Color.red;
                    ChangeStatusImage(2);
                    if(!thrashFXUsed){
                        thrashFX.SetActive(true);
                        thrashFXUsed = true;
                    }
                }

                // WaitForSeconds(0) resumes on the next frame.
                yield return new WaitForSeconds(0f);

            }
            alertOn = false;

            // Only a meal removed early resets the grill image; a burnt meal leaves the burnt
            // sprite.
            if(timimg < maxTime) ChangeStatusEmpty();

            yield return new WaitForSeconds(0.5f);
            if(!cooking || timimg >= maxTime) circleTimer.fillAmount = 0f;

            
        }

        public void ChangeStatusEmpty(){
            imageSpr.sprite = spriteEmptyFire;
            coockedFXUsed = false;
            thrashFXUsed = false;
        }

        // Analiza un index en concreto de la lista de sprites
        /// <summary>
        /// With wasCooking, the index of the current sprite is reused, and a sprite not in the list
        /// gives -1, which becomes 0. Any index out of range is clamped to the list ends.
        /// </summary>
        public void ChangeStatusImage(int _index, bool wasCooking = false){

            if(wasCooking){
                _index = spriteListCooking.IndexOf(imageSpr.sprite);
            }

            if(_index < 0){
                _index = 0;
            }else if (_index >= spriteListCooking.Count){
                _index = spriteListCooking.Count - 1;
            }

            imageSpr.sprite = spriteListCooking[_index];
        }

        /// <summary>
        /// Copies the entries into a new list, so later changes to the caller's list do not affect
        /// this stove.
        /// </summary>
        public void SetSprites(Sprite _empty, List<Sprite> _cookingList){
            // Inicializar los sprites para cuando est el melaCooking en ella.
            spriteEmptyFire = _empty;
            spriteListCooking = new List<Sprite>(_cookingList);

            ChangeStatusEmpty();
        }

        public void DisableFireOnGame(){
            // Desactiva el componente de fire en la pantalla
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Grows from 0.375 to 1.125 in 0.25 s and back in 0.35 s, repeating while alertOn stays
        /// true.
        /// </summary>
        private void AlertAnimation(){
            alertOn = true;
            float minScale = 0.375f;
            float maxScale = 3 * minScale;
            
            alertSpr.enabled = true;
            alertSpr.transform.localScale = new Vector3(minScale,minScale,minScale);
            alertSpr.transform.DOScale(maxScale, 0.25f).OnComplete( () => {
                alertSpr.transform.DOScale(minScale, 0.35f).OnComplete(() => 
                {
                    if(alertOn){
                        AlertAnimation();
                    }else{
                        alertSpr.enabled = false;
                    }
                    
                });
            });
        }


        private void OnTriggerEnter2D(Collider2D collision) {

            // A new meal is accepted only while the grill is idle.
            if(occuped) return;
            if(cooking) return;

            MealStatus meal = collision.GetComponent<MealStatus>();
            if(meal && meal.CanBeCooked() && !meal.IsEnded()){
                mealCooking = meal;
                mealCooking.AddFire(this);
            }
            
        }

        private void OnTriggerExit2D(Collider2D collision) {
 
            MealStatus meal;
            if(meal = collision.GetComponent<MealStatus>()){
                if(!meal.HaveFire()) return;
                // Only the meal on the grill stops cooking; any other meal leaving is ignored.
                if(meal.Equals(mealCooking)){
                    cooking = false;
                    occuped = false;
                    this.mealCooking.RemoveFire(this);
                    this.mealCooking = null;
                }
            }
        }



    }
}
