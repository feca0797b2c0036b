using UnityEngine;
using UnityEngine.EventSystems;


namespace TorreVik
{
    /// <summary>
    /// Sits on the clean-dish post. Pressing spawns a plate, dragging moves it, and releasing puts
    /// it on the nearest dish or sends it back.
    /// Drag handlers for a clean plate. They follow the same press, drag and release steps as the
    /// meal dragging.
    /// </summary>
    public class DishCleanDragging : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        private GameObject instantiatedDish;
        private bool isDragging = false;

        public void SetDishInstantiaded(GameObject _dish){
            // Establece un dish que cuelga de este componente en  el componente de DishClean.cs para cuando se vaya a colocar en el slot, se coloque tambn
            instantiatedDish = _dish;
        }
        
        // Respuesta a la accion de hacer click
        public void OnPointerUp(PointerEventData eventData)
        {
            // Hace lo mismo que el MealDragging, aunque aqu no tendra el componente del real parents inicializado si lo ha movido, pues comprueba las posiciones
                // si est en la posicion del washslot, hace lo correspondiente, que en es igual que en el post de inicio, activar el shadow del dishClean y darle el color, aadir
                // un offset para que parezca que se desliza hacia el utensilio, y activar el shadow del Dish, si fuese null, el plato de limpio, y pasarle el color y el sprite, eliminarlo
                // esto ultimo da igual que sea null o no, pues se hace todo el proceso
            // * si llega a hacer el eliminado, se ha realizado el movimiento y se llama a Remove del dishClean.cs
            //*si no, la de siempre, volver a colocarlo donde estaba porque no lo hace bien

            if(instantiatedDish != null){        // ESTO COMPRUEBA QUE EXISTA ANTES DE HACER LA SIGUIENTE INSTRUCCIÓN

                DishClean dishClean;
                if(dishClean = instantiatedDish.GetComponent<DishClean>()){
                    CheckActionDishClean(dishClean);
                    // Cleared after release so a later drag cannot move this plate.
                    isDragging = false;
                    instantiatedDish = null;
                }

            }
        }

        private void CheckActionDishClean(DishClean dishClean){

            // If the chosen dish already has a plate, the dragged plate goes back to the post.
            Dish dish = dishClean.GetDish();
            if(dish){
                if (!dish.HasDishClean()){
                    dish.ActiveDish(dishClean);
                }else{
                    dishClean.RemoveCleanDishBadPosition();
                }
            }else{
                dishClean.RemoveCleanDishBadPosition();
            }

            DishesCleanPost post;
            if(post = GetComponent<DishesCleanPost>()){
                post.DisableShineFXDishes();
            }

        }

        public void OnDrag(PointerEventData eventData){
            //Exactamente igual que el de MealDragging

            if(isDragging && instantiatedDish != null){
                instantiatedDish.transform.position = GetMouseWorldPosition();
            }
            
        }

        public void OnPointerDown(PointerEventData eventData){
            //Exactamente igual que el de MealDragging

            DishesCleanPost post;
            if(post = GetComponent<DishesCleanPost>()){
                post.MakeNewDish();
                // isDragging is set even when the post was empty and made no plate; OnDrag then
                // finds no plate to move.
                isDragging = true;
            }
        }

        public void OnBeginDrag(PointerEventData eventData){
            //Exactamente igual que el de MealDragging
        }

        public void OnEndDrag(PointerEventData eventData){
            //Exactamente igual que el de MealDragging
        }

        Vector3 GetMouseWorldPosition()
        {
            Vector3 mousePos = Input.mousePosition;
            // One unit past the near plane so the point lands in front of the camera.
            mousePos.z = Camera.main.nearClipPlane + 1f; // Ajuste de profundidad si es necesario
            return Camera.main.ScreenToWorldPoint(mousePos);
        }
    }
}
