using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace TorreVik
{
    /// <summary>
    /// The plate a player drags from the clean post onto a Dish slot. It remembers its real parent
    /// and start position so a bad drop can send it back.
    /// </summary>
    public class DishClean : MonoBehaviour
    {
        public void SetDragginParent()
        {
            // Cambia el parent por el burguerMaker.dragginparent
        }

        public void SetRealParent()
        {
            // Cambia el parent por el realparent establecido, que en la cesta de platos seria su propio script que inicializa el transform como RealParent
        }

        public void SaveNewRealParent(Transform _newRealParent)
        {
            // Guarda la nueva posicion
        }

        public void SetBurguerMaker(BurguerMaker bm)
        {
            // Se establece el burguer maker si hay cambio
        }

        public void SetIniPosition(Vector3 iniPos)
        {
            // Se establece la posicionon inicial si se reorganiza en caso que se esten estableciendo mas posicionsd en el instantiatecontroller
        }

        public Sprite GetSpriteDishClean()
        {
            // Se devuelve el sprite del dish clean para establecer en el dish
            return null;
        }

        public void AddDish(Dish _dish)
        {
            // Listar lo dish que ha sido creado en instantiatecontroller
        }

        public void RemoveDish(Dish _dish)
        {
            // Se elimina en caso de ser necesario el dish que tenga relacionado
        }

        /// <summary>
        /// Takes the last dish so that a reset which leaves more than one still gives a single
        /// answer. As shown it returns a new Dish.
        /// </summary>
        public Dish GetDish()
        {
            // Se devuelve el ltimo dish de la lista, en principio solo debe haber uno, pero en caso de hacer reset, pues fix
            return new Dish();
        }

        /// <summary>
        /// As shown it always returns true.
        /// </summary>
        public bool HaveDish()
        {
            // Si la lista es superior a 0 devuelve true
            return true;
        }

        public void DisableDishClean()
        {
            // Se oculta el dish si ha sido entregado como plato terminado
        }

        /// <summary>
        /// Needs SetIniPosition to have run first, or there is no saved position to return to.
        /// </summary>
        public void RestartPosition()
        {
            // Si se deja el dish clean en una posicion erronea se le devuelve a la posicion e inicializacion
        }

        public void RemoveCleanDishBadPosition()
        {
            // si est en una posicion incorrecta se se vuelve a destruir el dish, quizs un pequeo ruido o delay entre medias
        }
    }
}
