using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// A plate slot. It needs a clean plate (DishClean) before it accepts food, shows up to one
    /// bread, one patty and three extra ingredients, and rebuilds the finished burger every time
    /// food is added.
    /// One plate slot where ingredients are stacked into a burger. listMealOnDish keeps them in the
    /// order they were added, and a recipe match depends on that order.
    /// </summary>
    public class Dish : MonoBehaviour
    {
        public BurguerMaker burguerMaker;

        public GameObject puffFX;
        public GameObject shineFX;

        public List<MealStatus> listMealOnDish;
        private GameObject endedMeal;

        private Image image;
        private DishClean dishClean;
        public SpriteRenderer shadowSpr;

        public Image breadImg;
        public Image burguerImg;
        public Image ing1Img;
        public Image ing2Img;
        public Image ing3Img;

        // Start is called before the first frame update
        void Start()
        {
            image = GetComponent<Image>();
            image.enabled = false;
            ActiveShadow(false);

            breadImg.enabled = false;
            burguerImg.enabled = false;
            ing1Img.enabled = false;
            ing2Img.enabled = false;
            ing3Img.enabled = false;
            
        }

        public void EnableShineFX()
        {
            // Offset position, con un random un poco mayor a 1 o menor a -1 y aplica scale morph, sonido amarillo descripcion en arcivo quedar
            if (HasDishClean()) return;
            shineFX.SetActive(true);
        }

        public void DisableShineFX()
        {
            // Publica FALSE en el shine FX
            shineFX.SetActive(false);
        }

        public void PutDish(DishClean _dishClean){
            // Coloca el dishclean en la poscicon
            dishClean = _dishClean;
        }

        public void RemoveDishClean(){
            // Elimina el DishClean
            dishClean = null;
        }

        public bool HasDishClean(){
            // Si DishClean existe, devuelve true
            return dishClean != null;
        }

        public void SetBurguerMaker(BurguerMaker maker){
            // El burguer maker
            burguerMaker = maker;
        }

        /// <summary>
        /// The list is never checked for duplicates, so adding the same meal twice stores it twice.
        /// </summary>
        public void AddMeal(MealStatus _meal){
            // En caso de esto mismo, se podr animar en el futuro comprueba con recipe lo que hay 
            puffFX.SetActive(true);
            // A trash meal is listed four times here and once more below, five entries for one
            // object.
            if(_meal.IsTrashMeal()){
                listMealOnDish.Add(_meal);
                listMealOnDish.Add(_meal);
                listMealOnDish.Add(_meal);
                listMealOnDish.Add(_meal);
            }else{

                // Image slots change only for a meal not already on the plate, so a repeat does
                // not take another slot.
                if(!listMealOnDish.Contains(_meal)){

                    Sprite mealSprite = Resources.GetSpriteByType(_meal.type);
                    switch (_meal.type)
                    {
                        case MealStatus.TypeMeal.Bread:
                            breadImg.sprite = mealSprite;
                            breadImg.enabled = true;
                            break;
                        case MealStatus.TypeMeal.Burguer:
                            burguerImg.sprite = mealSprite;
                            burguerImg.enabled = true;
                            break;
                        case MealStatus.TypeMeal.Tomato:
                        case MealStatus.TypeMeal.Cheese:
                        case MealStatus.TypeMeal.Letuce:
                        case MealStatus.TypeMeal.Onion:
                            // Extras fill slots 1, 2 and 3 in order. A fourth extra is still
                            // listed but gets no image.
                            if(!ing1Img.enabled){
                                ing1Img.sprite = mealSprite;
                                ing1Img.enabled = true;
                            }else if(!ing2Img.enabled){
                                ing2Img.sprite = mealSprite;
                                ing2Img.enabled = true;
                            }else if(!ing3Img.enabled){
                                ing3Img.sprite = mealSprite;
                                ing3Img.enabled = true;
                            }
                            break;

                    
                    }
                }

            }
            
            
            _meal.DisableDragControl();
            image.enabled = false;
            _meal.DisableImage();
            // The meal leaves its cutting table so that table frees up.
            if(_meal.HaveTableCut()){
                _meal.RemoveTableCut(_meal.tableCut);
            }
            listMealOnDish.Add(_meal);
            EndBurguerAndExit();
        }

        /// <summary>
        /// Destroys every stacked meal and the clean plate, sends one dish to the washer and
        /// empties the slot. dishClean must be set when this runs.
        /// Call this when a burger leaves the plate, or the old ingredients will count towards the
        /// next recipe check.
        /// </summary>
        public void ResetListMealOnDish(){
            // Hace un clear a la lista
            foreach (MealStatus meal in listMealOnDish){
                Destroy(meal.gameObject);
            }
            listMealOnDish = new List<MealStatus>();
            burguerMaker.GetDishToWasher();

            
            Destroy(dishClean.gameObject);
            RemoveDishClean();
            ActiveShadow(false);

            breadImg.enabled = false;
            burguerImg.enabled = false;
            ing1Img.enabled = false;
            ing2Img.enabled = false;
            ing3Img.enabled = false;
        }

        public void EndBurguerAndExit(){
            // Se oculta el plato del dish y se llama a Exit del dishComponent, que en el SO pondr al plato el disableFX de shuner

            // The previous finished burger is destroyed before a new one is built from the whole
            // list, so only one exists per dish.
            if(endedMeal){
                Destroy(endedMeal);
                endedMeal = null;
            }

            endedMeal = burguerMaker.GetABurguerEnded(listMealOnDish);

            if(endedMeal == null) return;

            endedMeal.GetComponent<MealStatus>().EndIngredient();
            endedMeal.GetComponent<MealStatus>().SetDish(this);

            endedMeal.GetComponent<MealStatus>().SaveNewRealParent(transform);
            endedMeal.GetComponent<MealStatus>().SetRealParent();

            // The finished burger is shown at a quarter scale and snapped onto the plate, and that
            // spot becomes its start position.
            float scaleBurguer = 0.25f;

            endedMeal.transform.DOScale(scaleBurguer,0f);
            endedMeal.transform.DOMove(transform.position,0f);
            endedMeal.GetComponent<MealStatus>().SetIniPosition(transform.position);
        }

        /// <summary>
        /// Takes the clean plate's sprite and hides the dragged plate's own image, so the plate art
        /// moves onto this dish.
        /// </summary>
        public void ActiveDish(DishClean _dishClean){
            // Pone al DishClean ActivePlate a True
            PutDish(_dishClean);
            image.enabled = true;
            image.sprite = _dishClean.GetSpriteDishClean();
            _dishClean.DisableDishClean();
            ActiveShadow(true);
        }

        public void ActiveShadow(bool active){
            // Sombrea el plato segn la boolean active
            this.shadowSpr.enabled = active;
        }


        // COLLISONTRIGGER

        private void OnTriggerEnter2D(Collider2D collision) {

            MealStatus meal;

            // Assignment inside the condition. Unity's bool conversion is false when no component
            // is found.
            if(meal = collision.GetComponent<MealStatus>()){
                if(!HasDishClean()) return;
                if(meal.IsEnded()) return;
                // Cookable meals are refused while still raw, and meals that still need cutting
                // are refused.
                if(meal.CanBeCooked()) if(meal.IsCrudeMeal()) return;
                if(meal.CanBeCutted()) return;
                meal.AddDish(this);
            }else{

                DishClean _dishClean;
                if(_dishClean = collision.GetComponent<DishClean>()){
                    if(HasDishClean()) return;
                    _dishClean.AddDish(this);
                }
            }
        }

        /// <summary>
        /// Exit uses the same filters as enter so every add has a matching remove.
        /// </summary>
        private void OnTriggerExit2D(Collider2D collision) {

            MealStatus meal;

            if(meal =  collision.GetComponent<MealStatus>()){
                if(!HasDishClean()) return;
                if(meal.IsEnded()) return;
                if(meal.CanBeCooked()) if(meal.IsCrudeMeal()) return;
                if(meal.CanBeCutted()) return;
                meal.RemoveDish(this);
            }else{
                DishClean _dishClean;
                if(_dishClean = collision.GetComponent<DishClean>()){
                    if(!_dishClean.HaveDish()) return;
                    _dishClean.RemoveDish(this);
                }
            }
        }

    }
}
