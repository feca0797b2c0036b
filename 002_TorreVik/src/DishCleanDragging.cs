using UnityEngine;
using UnityEngine.EventSystems;


namespace TorreVik
{
    /// <summary>
    /// Sits on the clean-dish post. Pressing spawns a plate, dragging moves it, and releasing puts
    /// it on the nearest dish or sends it back.
    /// </summary>
    public class DishCleanDragging : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        private GameObject instantiatedDish;
        private bool isDragging = false;

        public void SetDishInstantiaded(GameObject _dish){
            instantiatedDish = _dish;
        }
        
        // Respuesta a la accion de hacer click
        public void OnPointerUp(PointerEventData eventData)
        {

            if(instantiatedDish != null){        // ESTO COMPRUEBA QUE EXISTA ANTES DE HACER LA SIGUIENTE INSTRUCCIÓN

                DishClean dish;
                if(dish = instantiatedDish.GetComponent<DishClean>()){
                    CheckActionDishClean(dish);
                    // Cleared after release so a later drag cannot move this plate.
                    isDragging = false;
                    instantiatedDish = null;
                }

            }
        }

        private void CheckActionDishClean(DishClean dishClean){

            // If the chosen dish already has a plate, nothing happens and the dragged plate stays
            // where it was dropped.
            Dish meal = dishClean.GetDish();
            if(meal){
                if (!meal.HasDishClean()){
                    meal.ActiveDish(dishClean);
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

            if(isDragging && instantiatedDish != null){
                instantiatedDish.transform.position = GetMouseWorldPosition();
            }
            
        }

        public void OnPointerDown(PointerEventData eventData){

            DishesCleanPost post;
            if(post = GetComponent<DishesCleanPost>()){
                post.MakeNewDish();
                // isDragging is set even when the post was empty and made no plate; OnDrag then
                // finds no plate to move.
                isDragging = true;
            }
        }

        public void OnBeginDrag(PointerEventData eventData){
            
        }

        public void OnEndDrag(PointerEventData eventData){
            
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
