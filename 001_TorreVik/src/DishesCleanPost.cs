using System.Collections.Generic;
using UnityEngine;

namespace TorreVik{
    /// <summary>
    /// Basket of clean plates. The sprites list holds the images the instantiate step can give each
    /// new plate.
    /// </summary>
    public class DishesCleanPost : MonoBehaviour
    {
        public BurguerMaker burguerMaker;
        public List<UnityEngine.Sprite> sprites; // Son los sprites que se disponen a utilizar en el instantiate controller post
        public SpriteRenderer image;

        /// <summary>
        /// Lays out one position per available clean plate, so call this again whenever the count
        /// changes.
        /// </summary>
        public void SetMaxCleanDishes(int _numOfCleanDishes){
            // Se hace un foreach del numero de platos disponibles para inicializar las posiciones del cubio
        }

        public void SetBurguerMaker(BurguerMaker bm)
        {
            // Se establece el burguer maker si hay cambio
        }

        public void MakeNewDish()
        {
            // Genera un nuevo plato en el mismo post, en caso de ser necesario
        }

        public void DisableShineFXDishes()
        {
            // Para al llamarlo un bool del shineFX
        }

        /// <summary>
        /// increment is added to the plates held in the basket.
        /// </summary>
        public void IncCleanDishes(int increment){
            // Incrementa el numero de dishes que tiene la cesta
        }

        public void PutDishOnPosition(GameObject _dishClean){
            // Coloca a una posicion el dish clean correspondiente
        }


    }
}
