using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace TorreVik
{
    /// <summary>
    /// A clean plate being dragged. It tracks every Dish whose trigger it currently overlaps.
    /// The plate a player drags from the clean post onto a Dish slot. It remembers its real parent
    /// and start position so a bad drop can send it back.
    /// </summary>
    public class DishClean : MonoBehaviour
    {
        private BurguerMaker burguerMaker;
        private List<Dish> dishes = new List<Dish>();
        private Dish dish;

        Vector3 iniPosition;
        Transform realParent;
        
        // Start is called before the first frame update
        void Start()
        {
            SetIniPosition(transform.position);
        }

        public void SetDragginParent(){
            // Cambia el parent por el burguerMaker.dragginparent
            transform.parent = burguerMaker.dragginParent;
        }

        public void SetRealParent(){
            // Cambia el parent por el realparent establecido, que en la cesta de platos seria su propio script que inicializa el transform como RealParent
            transform.parent = realParent;
        }

        public void SaveNewRealParent(Transform _newRealParent){
            // Guarda la nueva posicion
            realParent = _newRealParent;
        }

        public void SetBurguerMaker(BurguerMaker bm){
            // Se establece el burguer maker si hay cambio
            burguerMaker = bm;
        }

        public void SetIniPosition(Vector3 iniPos){
            // Se establece la posicionon inicial si se reorganiza en caso que se esten estableciendo mas posicionsd en el instantiatecontroller
            iniPosition = iniPos;
        }

        public Sprite GetSpriteDishClean(){
            // Se devuelve el sprite del dish clean para establecer en el dish
            return GetComponent<Image>().sprite;
        }

    //LIST METHODS
        public void AddDish(Dish _dish){
            // Listar lo dish que ha sido creado en instantiatecontroller
            dishes.Add(_dish);
        }

        public void RemoveDish(Dish _dish){
            // Se elimina en caso de ser necesario el dish que tenga relacionado
            if(dishes.Contains(_dish)){
                dishes.Remove(_dish);
            }
        }

        /// <summary>
        /// Returns 0 only when obj1 is strictly closer; ties return 1.
        /// </summary>
        int SelectCloserObject(Transform obj1, Transform obj2)
        {
            float distObj1 = Vector3.Distance(transform.position, obj1.position);
            float distObj2 = Vector3.Distance(transform.position, obj2.position);

            if (distObj1 < distObj2)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Only the first two overlapped dishes are compared. With none overlapped, the dish found
        /// on an earlier call is returned, or null if there never was one.
        /// </summary>
        public Dish GetDish(){
            // Se devuelve el ltimo dish de la lista, en principio solo debe haber uno, pero en caso de hacer reset, pues fix
            if(dishes.Count == 1) {
                dish = dishes[0];
            }else if (dishes.Count > 1){
                dish = dishes [SelectCloserObject(dishes[0].transform, dishes[1].transform)];
            }
            
            return dish;
        }

        public bool HaveDish(){
            // Si la lista es superior a 0 devuelve true
            return dishes.Count > 0;
        }

    //DISH CLEAN METHODS
        public void DisableDishClean(){
            // Se oculta el dish si ha sido entregado como plato terminado
            GetComponent<Image>().enabled = false;
        }

        /// <summary>
        /// Needs SetIniPosition to have run first, or there is no saved position to return to.
        /// </summary>
        public void RestartPosition(){
            // Si se deja el dish clean en una posicion erronea se le devuelve a la posicion e inicializacion
            transform.DOMove(iniPosition,0.5f);
        }

        /// <summary>
        /// Slides back over 0.5 s, then returns one plate to the clean post and destroys itself.
        /// </summary>
        public void RemoveCleanDishBadPosition(){
            // si est en una posicion incorrecta se se vuelve a destruir el dish, quizs un pequeo ruido o delay entre medias
            transform.DOMove(iniPosition,0.5f).OnComplete(() => 
            {
                burguerMaker.GetDishToCleanPost(1);
                Destroy(gameObject);
            });
        }

    }
}
