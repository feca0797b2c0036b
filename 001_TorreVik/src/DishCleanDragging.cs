using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// Drag handlers for a clean plate. They follow the same press, drag and release steps as the
    /// meal dragging.
    /// </summary>
    public class DishCleanDragging : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        public void SetDishInstantiaded(GameObject _dish)
        {
            // Establece un dish que cuelga de este componente en  el componente de DishClean.cs para cuando se vaya a colocar en el slot, se coloque tambn
        }

        /// <summary>
        /// Only a drop on the wash slot counts as a move. Any other release puts the plate back
        /// where it started.
        /// </summary>
        public void OnPointerUp(PointerEventData eventData) 
        {
            // Hace lo mismo que el MealDragging, aunque aqu no tendra el componente del real parents inicializado si lo ha movido, pues comprueba las posiciones
                // si est en la posicion del washslot, hace lo correspondiente, que en es igual que en el post de inicio, activar el shadow del dishClean y darle el color, aadir
                // un offset para que parezca que se desliza hacia el utensilio, y activar el shadow del Dish, si fuese null, el plato de limpio, y pasarle el color y el sprite, eliminarlo
                // esto ultimo da igual que sea null o no, pues se hace todo el proceso
            // * si llega a hacer el eliminado, se ha realizado el movimiento y se llama a Remove del dishClean.cs
            //*si no, la de siempre, volver a colocarlo donde estaba porque no lo hace bien
        }

        public void OnDrag(PointerEventData eventData) 
        {
            //Exactamente igual que el de MealDragging
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            //Exactamente igual que el de MealDragging
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            //Exactamente igual que el de MealDragging
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            //Exactamente igual que el de MealDragging
        }
    }
}
