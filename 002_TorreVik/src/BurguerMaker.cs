using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik
{
    /// <summary>
    /// Central hub for the kitchen. At Start it hands itself to the dishes, cutting tables, washer,
    /// clean-dish post and order tab so they can call back here.
    /// </summary>
    public class BurguerMaker : MonoBehaviour
    {
        public List<Button> ingredients;

        // SCENE VARIABLES
        [Header("Objects Scene")]
        public List<Dish> dishes;
        public List<TableCut> tableCuts;
        public List<Fire> fires;
        public Washer washer;
        public DishesCleanPost dishesCleanPost;
        public TrashCube trashCube;
        public OrderTab orderTab;

        public Transform dragginParent;





        // Start is called before the first frame update
        void Start()
        {
            foreach (Dish dish in dishes)
            {
                dish.SetBurguerMaker(this);
            }

            foreach (TableCut tableCut in tableCuts)
            {
                tableCut.SetBurguerMaker(this);
            }

            // washer, dishesCleanPost and orderTab must be assigned in the scene. fires and
            // trashCube are not given this reference here.
            washer.SetBurguerMaker(this);
            dishesCleanPost.SetBurguerMaker(this);
            orderTab.SetBurguerMaker(this);

        }

        // BUTTONS METHODS

        public void MakeNewMeal(MealPost _mealPost){

            // Spawns a fresh ingredient for a meal post. Each type gets its own scale: cheese,
            // lettuce and onion 6, bread and tomato 4, patty 3. Any other type falls back to
            // bread.
            GameObject mealNewOnPosition;

            switch (_mealPost.typeMeal)
            {
                case MealStatus.TypeMeal.Bread:
                    mealNewOnPosition = Instantiate(Resources.bread);
                    // The post's parent is stored as the real parent before placing, so the piece
                    // can later be returned there.
                    mealNewOnPosition.GetComponent<MealStatus>().SaveNewRealParent(_mealPost.transform.parent);
                    mealNewOnPosition.GetComponent<MealStatus>().SetRealParent();
                    mealNewOnPosition.transform.localScale = new Vector3(4f, 4f, 4f);
                    break;
                case MealStatus.TypeMeal.Burguer:
                    mealNewOnPosition = Instantiate(Resources.burguer);
                    mealNewOnPosition.GetComponent<MealStatus>().SaveNewRealParent(_mealPost.transform.parent);
                    mealNewOnPosition.GetComponent<MealStatus>().SetRealParent();
                    mealNewOnPosition.transform.localScale = new Vector3(3f, 3f, 3f);
                    break;
                case MealStatus.TypeMeal.Tomato:
                    mealNewOnPosition = Instantiate(Resources.tomato);
                    mealNewOnPosition.GetComponent<MealStatus>().SaveNewRealParent(_mealPost.transform.parent);
                    mealNewOnPosition.GetComponent<MealStatus>().SetRealParent();
                    mealNewOnPosition.transform.localScale = new Vector3(4f, 4f, 4f);
                    break;
                case MealStatus.TypeMeal.Cheese:
                    mealNewOnPosition = Instantiate(Resources.cheese);
                    mealNewOnPosition.GetComponent<MealStatus>().SaveNewRealParent(_mealPost.transform.parent);
                    mealNewOnPosition.GetComponent<MealStatus>().SetRealParent();
                    mealNewOnPosition.transform.localScale = new Vector3(6f, 6f, 6f);
                    break;
                case MealStatus.TypeMeal.Letuce:
                    mealNewOnPosition = Instantiate(Resources.letuce);
                    mealNewOnPosition.GetComponent<MealStatus>().SaveNewRealParent(_mealPost.transform.parent);
                    mealNewOnPosition.GetComponent<MealStatus>().SetRealParent();
                    mealNewOnPosition.transform.localScale = new Vector3(6f, 6f, 6f);
                    break;
                case MealStatus.TypeMeal.Onion:
                    mealNewOnPosition = Instantiate(Resources.onion);
                    mealNewOnPosition.GetComponent<MealStatus>().SaveNewRealParent(_mealPost.transform.parent);
                    mealNewOnPosition.GetComponent<MealStatus>().SetRealParent();
                    mealNewOnPosition.transform.localScale = new Vector3(6f, 6f, 6f);
                    break;
                default:
                    mealNewOnPosition = Instantiate(Resources.bread);
                    mealNewOnPosition.GetComponent<MealStatus>().SaveNewRealParent(_mealPost.transform.parent);
                    mealNewOnPosition.GetComponent<MealStatus>().SetRealParent();
                    mealNewOnPosition.transform.localScale = new Vector3(4f, 4f, 4f);
                    break;
            }


            // The post places the piece first, and only then is it moved under the dragging
            // parent.
            _mealPost.PutMealOnPosition(mealNewOnPosition);
            mealNewOnPosition.GetComponent<MealStatus>().SetBurguerMaker(this);
            mealNewOnPosition.GetComponent<MealStatus>().SetDragginParent();
        }

        public void GetDishToWasher(){
            // Each call sends exactly one dirty dish to the washer.
            washer.IncDirtyDishes(1);
        }

        public void GetDishToCleanPost(int numOfDishes){
            dishesCleanPost.IncCleanDishes(numOfDishes);
        }

        // ORDER TAB METHODS
        public void IncrementMealRemoved(MealStatus.TypeMeal typeMeal){
            // The order tab animation plays first, then one unit of that type is counted as
            // removed.
            orderTab.TextAnimationIncMeal(typeMeal);
            orderTab.UpdateRemainingMeal(typeMeal, 1);
        }

        public TrashCube GetTrashCube(){
            return trashCube;
        }

        // BURGUER ENDED

        public GameObject GetABurguerEnded(List<MealStatus> _mealList){


            // The finished burger is built from the dish's whole stack and is given this maker so
            // it can report back.
            GameObject burguerEnded = Resources.GetMealSprite(_mealList);

            burguerEnded.GetComponent<MealStatus>().SetBurguerMaker(this);

            return burguerEnded;
        }

        // SHINE

        public void ShineAvailabeDishes(){
            // Dishes already holding a clean plate ignore this, as Dish.EnableShineFX returns
            // early.
            foreach (Dish dish in dishes){
                dish.EnableShineFX();
            }
        }

        public void DisableShineDishes(){
            foreach (Dish dish in dishes){
                dish.DisableShineFX();
            }
        }
    }
}
