using UnityEngine;

namespace TorreVik {
    public class TrashCube : MonoBehaviour {
        public GameObject puffFX;

        /// <summary>
        /// Looks up the BurguerMaker on every call, and the call throws if none exists in the
        /// scene.
        /// </summary>
        public void RemoveMealTrash( MealStatus _mealToRemove ) {
            BurguerMaker burgerMaker = FindObjectOfType<BurguerMaker>();
            burgerMaker.RemoveMeal(_mealToRemove);
        }
    } 
}
