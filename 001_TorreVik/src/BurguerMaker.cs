using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using static DG.Tweening.DOTweenModuleAudio;

namespace TorreVik
{
    /// <summary>
    /// Central scene hub. Dishes, boards, stoves, washer, clean-dish post, trash and order tab are
    /// assigned here so the other scripts can reach one another through it.
    /// </summary>
    public class BurguerMaker : MonoBehaviour
    {
        public List<Button> ingredients;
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

        /// <summary>
        /// The post says which ingredient type to spawn. Its remaining stock is kept by the order
        /// tab.
        /// </summary>
        public void MakeNewMeal(MealPost _mealPost)
        {
            //se instancia el producto de la lista segn el ID clickado, se establece su prosicon y parent randbomizado
        }

        public void GetDishToWasher()
        {
            // se obtiene el primer dish disponible para ser lavado 
        }

        /// <summary>
        /// numOfDishes is how many dishes the clean post should be able to rebuild.
        /// </summary>
        public void GetDishToCleanPost(int numOfDishes)
        {
            // Se le pasa al DishesCleanPost la referencia de uno de los Dishes que estn en uso para que pueda volver a generar el que se reutiliza
        }

        /// <summary>
        /// The meal type decides which counter is increased.
        /// </summary>
        public void IncrementMealRemoved(MealStatus.TypeMeal typeMeal)
        {
            // Se incrementa el valor correspondiente en el script ScoreController
        }

        /// <summary>
        /// Meals take the trash cube from here rather than holding their own scene reference.
        /// </summary>
        public TrashCube GetTrashCube()
        {
            // Devuelve una referencia al trash cube para que la usen los MealStatus
            return trashCube;
        }

        /// <summary>
        /// Returns null when no deliverable recipe matches. As shown it always returns null, so
        /// callers must handle null.
        /// </summary>
        public GameObject GetABurguerEnded(List<MealStatus> _mealList)
        {
            // Mira en la lista de burguers entregables si existe una receta igual
            return null;
        }

        /// <summary>
        /// Only dishes for which HasDishClean is true should shine. All the others are switched
        /// off, so this call sets every dish's state.
        /// </summary>
        public void ShineAvailabeDishes()
        {
            // Comprueba los dishes que hay con el componente HasDishClean y les pone el shineFX encendido, por el contrario, los que no tienen, lo apaga
        }

        public void DisableShineDishes()
        {
            // Pone a false en todos los DishesClean que estn con el FX, el FX encendido
        }
    }
}
