using System.Collections.Generic;
using UnityEngine;

namespace TorreVik{
    [System.Serializable]
    public class  Recipe
    {
        public GameObject mealEnded;
        public Sprite imageRecipe;
        private List<string> ingredients;
        public Recipe(List<string> _meals, GameObject _mealEnded){
            SetIngredients(_meals, _mealEnded);
        }
        public List<string> GetIngredients(){ // Son los string de pan, burguer, tomato, cheese, letuce, onion 
            return ingredients;
        } 
        public void SetIngredients(List<string> _meals, GameObject _mealEnded){
            ingredients = _meals;
            mealEnded = _mealEnded;
            imageRecipe = _mealEnded.GetComponent<MealStatus>().GetSprite();
        } // Los meals tienen que seguri un orden estipulado de forma que coincideran posicionon para que sean correctos, es decir, bread/bread - letuce/letuce -cheese/cheese si no estn desordenados, sera incorrecto

        // Comparar las receteas de los meals con los de la lista, suponiendo que son siempre con el mismo index igu se controla el orden
        public bool CompareIngredients(List<MealStatus> _meals){
            if (_meals.Count != ingredients.Count) return false;
            for (int i = 0; i < _meals.Count; i++){
                if (_meals[i].type.ToString() != ingredients[i]) return false;
            }
            return true;
        } 
    }
}
