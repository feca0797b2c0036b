using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Networking;
using Random = UnityEngine.Random;

namespace TorreVik
{
    /// <summary>
    /// One plate slot where ingredients are stacked into a burger. listMealOnDish keeps them in the
    /// order they were added, and a recipe match depends on that order.
    /// </summary>
    public class Dish : MonoBehaviour
    {
        public BurguerMaker burguerMaker;
        public GameObject puffFX;
        public GameObject shineFX;
        public List<MealStatus> listMealOnDish;
        public SpriteRenderer shadowSpr;
        public Image breadImg;
        public Image burguerImg;
        public Image ing1Img;
        public Image ing2Img;
        public Image ing3Img;

        public void EnableShineFX()
        {
            // Offset position, con un random un poco mayor a 1 o menor a -1 y aplica scale morph, sonido amarillo descripcion en arcivo quedar
        }

        public void DisableShineFX()
        {
            // Publica FALSE en el shine FX
        }

        public void PutDish(DishClean _dishClean)
        {
            // Coloca el dishclean en la poscicon
        }

        public void RemoveDishClean()
        {
            // Elimina el DishClean
        }

        /// <summary>
        /// As shown it always returns true.
        /// </summary>
        public bool HasDishClean()
        {
            // Si DishClean existe, devuelve true
            return true;
        }

        public void SetBurguerMaker(BurguerMaker maker)
        {
            // El burguer maker
            this.burguerMaker = maker;
        }

        /// <summary>
        /// The list is never checked for duplicates, so adding the same meal twice stores it twice.
        /// </summary>
        public void AddMeal(MealStatus _meal)
        {
            // En caso de esto mismo, se podr animar en el futuro comprueba con recipe lo que hay 
            listMealOnDish.Add(_meal);
        }

        /// <summary>
        /// Call this when a burger leaves the plate, or the old ingredients will count towards the
        /// next recipe check.
        /// </summary>
        public void ResetListMealOnDish()
        {
            // Hace un clear a la lista
            listMealOnDish.Clear();
        }

        public void EndBurguerAndExit()
        {
            // Se oculta el plato del dish y se llama a Exit del dishComponent, que en el SO pondr al plato el disableFX de shuner
        }

        public void ActiveDish(DishClean _dishClean)
        {
            // Pone al DishClean ActivePlate a True
        }

        public void ActiveShadow(bool active)
        {
            // Sombrea el plato segn la boolean active


        }
    }
}
