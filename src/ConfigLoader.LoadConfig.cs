/*
 * Picks the recipe list for a level: LoadConfig stores the level number and replaces
 * Resources.recipesToDo with a new list filled from that level's recipe list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TorreVik {
    public partial class ConfigLoader : MonoBehaviour {
        public static void LoadConfig(int _levelLoaded) {

            levelLoaded = _levelLoaded;
            // A new list is built on every call, so adding or removing entries in recipesToDo
            // later leaves the per-level lists unchanged.
            List<Recipe> recipesToDo = new List<Recipe>();

            // Only levels 1 to 9 have a case; any other number, such as 0 or 10, matches nothing,
            // so recipesToDo ends up empty while levelLoaded still holds that number.
            switch (_levelLoaded) {
                case 1: {
                    recipesToDo.AddRange(Resources.recipesLevel1);
                    break;
                }
                case 2: {
                    recipesToDo.AddRange(Resources.recipesLevel2);
                    break;
                }
                case 3: {
                    recipesToDo.AddRange(Resources.recipesLevel3);
                    break;
                }
                case 4: {
                    recipesToDo.AddRange(Resources.recipesLevel4);
                    break;
                }
                case 5: {
                    recipesToDo.AddRange(Resources.recipesLevel5);
                    break;
                }
                case 6: {
                    recipesToDo.AddRange(Resources.recipesLevel6);
                    break;
                }
                case 7: {
                    recipesToDo.AddRange(Resources.recipesLevel7);
                    break;
                }
                case 8: {
                    recipesToDo.AddRange(Resources.recipesLevel8);
                    break;
                }
                case 9: {
                    recipesToDo.AddRange(Resources.recipesLevel9);
                    break;
                }
            }
            Resources.recipesToDo = recipesToDo;
        }
    }
}
