using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// Drag handlers for a meal taken from a post. Only a drop on a trash cube is handled
    /// specially; any other drop goes back.
    /// </summary>
    public class MealPostDragging : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        private GameObject mealInstantiated;
        private bool isDragging;

        public void SetMealInstantiaded(GameObject _meal)
        {
            // Cuelga el Meal en el componente
            mealInstantiated = _meal;
        }

        /// <summary>
        /// A meal swallowed by the trash is hidden there and its reference cleared, so the next
        /// pick creates a new one from the prefab.
        /// </summary>
        public void OnPointerUp(PointerEventData eventData)
        {
            // Usar el metodo del primer boton solo para ver si el target coincide con el de los cubos de trash, en caso de coincidir, logica de trash
            //  -> Si llega a coincidir con un trash, tamao de escala morph + sonido
            // en caso de no coincidir, logica de el que siempre hay que volver 
            // * en el caso de llegar a ser absorbido por un trash, se ocultar en la posicion de trash y se volvera a la posicion en null, esto para cuando cojas la comida sea de instantiate del componente de cada prefab de comida dependiendo de cual sea
            // The meal's own DragControl decides where it goes: stove, dish, board, trash or back.
            if (mealInstantiated != null)
                mealInstantiated.GetComponent<DragControl>().OnPointerUp(eventData);
            isDragging = false;
            mealInstantiated = null;
        }

        public void OnDrag(PointerEventData eventData)
        {
            //Igual que el primero cuando inicializabas su movimientos localPositions
            if (isDragging && mealInstantiated != null)
            {
                Vector3 mousePos = Input.mousePosition;
                mousePos.z = Camera.main.nearClipPlane + 1f;
                mealInstantiated.transform.position = Camera.main.ScreenToWorldPoint(mousePos);
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            //Igual que el primero
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            // Igual que el primero
        }

        /// <summary>
        /// The real parent must be saved here, before the object is moved under the dragging
        /// parent, or it cannot be put back.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData){
            // Igual que el primero, importarte el realparent y dragginparent
            // MakeNewMeal saves the crate as real parent, then moves the meal under the dragging
            // parent; with no stock left no meal is made.
            mealInstantiated = null;
            GetComponent<MealPost>().GetMeal();
            isDragging = mealInstantiated != null;
        }
    }
}
