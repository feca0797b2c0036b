using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik {
    public class Washer : MonoBehaviour {
        public WasherDragging washerDragging;
        public BurguerMaker burguerMaker;
        public List<Sprite> sprites;    // Sprites de las 4 barras de capacidad de platos sucios
        public SpriteRenderer image;   // Imagende la pila de platos sucios
        public GameObject puffFX;

        public void SetBurguerMaker( BurguerMaker bm ) {
            burguerMaker = bm;
            puffFX.transform.position = burguerMaker.washer.transform.position;
        }

        /// <summary>
        /// Any count other than zero counts as having dishes to wash, including negatives.
        /// </summary>
        public bool HaveDisherToClean() {
            if (burguerMaker.GetDirtyDishes() == 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes -1 straight to BurguerMaker, with no floor at zero here.
        /// </summary>
        public void CleanDirtyDish() {
            burguerMaker.IncDirtyDishes(-1);
        }

        /// <summary>
        /// Works out the count after the increment only to pick a sprite; nothing is stored. Counts
        /// 0 to 3 map to the four sprites; for example 2 + 1 shows sprites[3]. Any other count logs
        /// an error and keeps the current sprite.
        /// </summary>
        public void IncDirtyDishes( int increment ) {
            int dirtyDishes = burguerMaker.GetDirtyDishes();
            dirtyDishes += increment;
            switch (dirtyDishes) {
                case 0: {
                    image.sprite = sprites[0];
                    break;
                }
                case 1: {
                    image.sprite = sprites[1];
                    break;
                }
                case 2: {
                    image.sprite = sprites[2];
                    break;
                }
                case 3: {
                    image.sprite = sprites[3];
                    break;
                }
                default: {
                    Debug.LogError("MORE DIRTY DISHES THAN HOLDS");
                    break;
                }
            }
        }
        public void GetADishDirty() {
            burguerMaker.IncDirtyDishes(1);
        }
    } 
}
