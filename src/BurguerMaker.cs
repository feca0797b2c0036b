using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik
{
    /// <summary>
    /// Central hub for the kitchen. At Start it hands itself to the dishes, cutting tables, washer,
    /// clean-dish post and order tab so they can call back here.
    /// Central scene hub. Dishes, boards, stoves, washer, clean-dish post, trash and order tab are
    /// assigned here so the other scripts can reach one another through it.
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

        /// <summary>
        /// Objects being dragged are reparented under this transform and go back to their saved
        /// real parent when dropped.
        /// </summary>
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

        /// <summary>
        /// The post says which ingredient type to spawn. Its remaining stock is kept by the order
        /// tab.
        /// </summary>
        public void MakeNewMeal(MealPost _mealPost){
            //se instancia el producto de la lista segn el ID clickado, se establece su prosicon y parent randbomizado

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
            // se obtiene el primer dish disponible para ser lavado 
            // Each call sends exactly one dirty dish to the washer.
            washer.IncDirtyDishes(1);
        }

        /// <summary>
        /// numOfDishes is how many dishes the clean post should be able to rebuild.
        /// </summary>
        public void GetDishToCleanPost(int numOfDishes){
            // Se le pasa al DishesCleanPost la referencia de uno de los Dishes que estn en uso para que pueda volver a generar el que se reutiliza
            dishesCleanPost.IncCleanDishes(numOfDishes);
        }

        // ORDER TAB METHODS
        /// <summary>
        /// The meal type decides which counter is increased.
        /// </summary>
        public void IncrementMealRemoved(MealStatus.TypeMeal typeMeal){
            // Se incrementa el valor correspondiente en el script ScoreController
            // The order tab animation plays first, then one unit of that type is counted as
            // removed.
            orderTab.TextAnimationIncMeal(typeMeal);
            orderTab.UpdateRemainingMeal(typeMeal, 1);
        }

        /// <summary>
        /// Meals take the trash cube from here rather than holding their own scene reference.
        /// </summary>
        public TrashCube GetTrashCube(){
            // Devuelve una referencia al trash cube para que la usen los MealStatus
            return trashCube;
        }

        // BURGUER ENDED

        public GameObject GetABurguerEnded(List<MealStatus> _mealList){
            // Mira en la lista de burguers entregables si existe una receta igual


            // The finished burger is built from the dish's whole stack and is given this maker so
            // it can report back.
            GameObject burguerEnded = Resources.GetMealEnded(_mealList);

            burguerEnded.GetComponent<MealStatus>().SetBurguerMaker(this);

            return burguerEnded;
        }

        // SHINE

        public void ShineAvailabeDishes(){
            // Comprueba los dishes que hay con el componente HasDishClean y les pone el shineFX encendido, por el contrario, los que no tienen, lo apaga
            // Dishes already holding a clean plate ignore this, as Dish.EnableShineFX returns
            // early.
            foreach (Dish dish in dishes){
                dish.EnableShineFX();
            }
        }

        public void DisableShineDishes(){
            // Pone a false en todos los DishesClean que estn con el FX, el FX encendido
            foreach (Dish dish in dishes){
                dish.DisableShineFX();
            }
        }
    }
}
