using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace TorreVik
{
    /// <summary>
    /// A clean plate being dragged. It tracks every Dish whose trigger it currently overlaps.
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
            transform.parent = burguerMaker.dragginParent;
        }

        public void SetRealParent(){
            transform.parent = realParent;
        }

        public void SaveNewRealParent(Transform _newRealParent){
            realParent = _newRealParent;
        }

        public void SetBurguerMaker(BurguerMaker bm){
            burguerMaker = bm;
        }

        public void SetIniPosition(Vector3 iniPos){
            iniPosition = iniPos;
        }

        public Sprite GetSpriteDishClean(){
            return GetComponent<Image>().sprite;
        }

    //LIST METHODS
        public void AddDish(Dish _dish){
            dishes.Add(_dish);
        }

        public void RemoveDish(Dish _dish){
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
            if(dishes.Count == 1) {
                dish = dishes[0];
            }else if (dishes.Count > 1){
                dish = dishes [SelectCloserObject(dishes[0].transform, dishes[1].transform)];
            }
            
            return dish;
        }

        public bool HaveDish(){
            return dishes.Count > 0;
        }

    //DISH CLEAN METHODS
        public void DisableDishClean(){
            GetComponent<Image>().enabled = false;
        }

        public void RestartPosition(){
            transform.DOMove(iniPosition,0.5f);
        }

        /// <summary>
        /// Slides back over 0.5 s, then returns one plate to the clean post and destroys itself.
        /// </summary>
        public void RemoveCleanDishBadPosition(){
            transform.DOMove(iniPosition,0.5f).OnComplete(() => 
            {
                burguerMaker.GetDishToCleanPost(1);
                Destroy(gameObject);
            });
        }

    }
}
