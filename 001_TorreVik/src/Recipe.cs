using System.Collections.Generic;
using UnityEngine;

namespace TorreVik{
    [System.Serializable]
    public class  Recipe
    {
        public GameObject mealEnded;
        public Sprite imageRecipe;
        public List<string> GetIngredients(){ // Son los string de pan, burguer, tomato, cheese, letuce, onion 
            return null;
        } 
        public void SetIngredients(List<string> _meals, GameObject _mealEnded){
            
        } // Los meals tienen que seguri un orden estipulado de forma que coincideran posicionon para que sean correctos, es decir, bread/bread - letuce/letuce -cheese/cheese si no estn desordenados, sera incorrecto

        // Comparar las receteas de los meals con los de la lista, suponiendo que son siempre con el mismo index igu se controla el orden
        public bool CompareIngredients(List<MealStatus> _meals){
            return true;
        } 
    }
}
