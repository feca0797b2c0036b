using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik {
    /// <summary>
    /// Holds every prefab and sprite the kitchen uses. The public instance fields are filled in the
    /// Inspector, while the static copies are what the rest of the game reads. Nothing in this
    /// class copies one set into the other, so the statics stay null until something else assigns
    /// them.
    /// </summary>
    public class Resources : MonoBehaviour {
        [Header("ObjectsPrefabs")]
        public GameObject publicDishClean;
        public GameObject publicDishDirty;
        [Header("ObjectsPrefabs Statics")]
        public static GameObject dishClean;
        public static GameObject dishDirty;

        [Header("Ingredients")]
        public GameObject publicBread;
        public GameObject publicBurguer;
        public GameObject publicTomato;
        public GameObject publicTomatoSliced;
        public GameObject publicCheese;
        public GameObject publicCheeseSliced;
        public GameObject publicLetuce;
        public GameObject publicLetuceSliced;
        public GameObject publicOnion;
        public GameObject publicOnionSliced;

        [Header("Full Meals 1 Ing")]
        public GameObject publicBreadEnded;
        public GameObject publicBurguerEnded;
        public GameObject publicTomatoEnded;
        public GameObject publicCheeseEnded;
        public GameObject publicLetuceEnded;
        public GameObject publicOnionEnded;

        [Header("Full Meals 2 Ing")]
        public GameObject publicBreadBurguerEnded;
        public GameObject publicBreadCheeseEnded;
        public GameObject publicBreadTomatoEnded;
        public GameObject publicBreadLetuceEnded;
        public GameObject publicBreadOnionEnded;

        public GameObject publicDobleBurguerEnded;
        public GameObject publicBurguerTomatoEnded;
        public GameObject publicBurguerCheeseEnded;
        public GameObject publicBurguerLetuceEnded;
        public GameObject publicBurguerOnionEnded;

        public GameObject publicCheeseLetuceEnded;
        public GameObject publicCheeseOnionEnded;
        public GameObject publicTomatoCheeseEnded;
        public GameObject publicTomatoLetuceEnded;
        public GameObject publicTomatoOnionEnded;
        public GameObject publicLetuceOnionEnded;

        [Header("Full Meals 3 Ing")]
        public GameObject publicBreadBurguerBurguerEnded;
        public GameObject publicBreadBurguerCheeseEnded;
        public GameObject publicBreadBurguerTomatoEnded;
        public GameObject publicBreadBurguerLetuceEnded;
        public GameObject publicBreadBurguerOnionEnded;

        public GameObject publicBreadCheeseLetuceEnded;
        public GameObject publicBreadCheeseOnionEnded;
        public GameObject publicBreadTomatoCheeseEnded;
        public GameObject publicBreadTomatoLetuceEnded;
        public GameObject publicBreadTomatoOnionEnded;
        public GameObject publicBreadLetuceOnionEnded;

        public GameObject publicBurguerBurguerCheeseEnded;
        public GameObject publicBurguerBurguerTomatoEnded;
        public GameObject publicBurguerCheeseLetuceEnded;
        public GameObject publicBurguerCheeseOnionEnded;
        public GameObject publicBurguerTomatoCheeseEnded;
        public GameObject publicBurguerTomatoLetuceEnded;
        public GameObject publicBurguerTomatoOnionEnded;
        public GameObject publicBurguerLetuceOnionEnded;

        public GameObject publicCheeseLetuceOnionEnded;
        public GameObject publicTomatoCheeseLetuceEnded;
        public GameObject publicTomatoCheeseOnionEnded;
        public GameObject publicTomatoLetuceOnionEnded;

        [Header("Full Meals 4 Ing")]
        public GameObject publicBreadBurguerBurguerCheeseEnded;
        public GameObject publicBreadBurguerBurguerTomatoEnded;
        public GameObject publicBreadBurguerTomatoCheeseEnded;
        public GameObject publicBreadBurguerLetuceOnionEnded;

        public GameObject publicBreadBurguerCheeseLetuceEnded;
        public GameObject publicBreadBurguerCheeseOnionEnded;
        public GameObject publicBreadBurguerTomatoLetuceEnded;
        public GameObject publicBreadBurguerTomatoOnionEnded;
        public GameObject publicBreadCheeseLetuceOnionEnded;
        public GameObject publicBreadTomatoLetuceOnionEnded;
        public GameObject publicBreadTomatoCheeseLetuceEnded;
        public GameObject publicBreadTomatoCheeseOnionEnded;

        public GameObject publicBurguerCheeseLetuceOnionEnded;
        public GameObject publicBurguerTomatoCheeseLetuceEnded;
        public GameObject publicBurguerTomatoCheeseOnionEnded;
        public GameObject publicBurguerTomatoLetuceOnionEnded;

        [Header("Full Meals 5 Ing")]
        public GameObject publicBreadBurguerCheeseLetuceOnionEnded;
        public GameObject publicBreadBurguerTomatoLetuceOnionEnded;
        public GameObject publicBreadBurguerTomatoCheeseLetuceEnded;
        public GameObject publicBreadBurguerTomatoCheeseOnionEnded;

        [Header("Burguer Sospechosa")]
        public GameObject publicBurguerSospechosaEnded;

        [Header("Sprite Lists MealPosts")]
        public List<Sprite> publicCrate1Burguer;
        public List<Sprite> publicCrate2Bread;
        public List<Sprite> publicCrate3Tomato;
        public List<Sprite> publicCrate3Cheese;
        public List<Sprite> publicCrate3Letuce;
        public List<Sprite> publicCrate3Onion;
        public List<Sprite> publicCrate4Tomato;
        public List<Sprite> publicCrate4Cheese;
        public List<Sprite> publicCrate4Letuce;
        public List<Sprite> publicCrate4Onion;
        public List<Sprite> publicCrate5Tomato;
        public List<Sprite> publicCrate5Cheese;
        public List<Sprite> publicCrate5Letuce;
        public List<Sprite> publicCrate5Onion;
        public List<Sprite> publicCrate6Tomato;
        public List<Sprite> publicCrate6Cheese;
        public List<Sprite> publicCrate6Letuce;
        public List<Sprite> publicCrate6Onion;

        [Header("Sprite Lists MealPosts Statics")]
        // Sprites de las cajas de la comida
        public static List<Sprite> crate1Burguer;
        public static List<Sprite> crate2Bread;
        public static List<Sprite> crate3Tomato;
        public static List<Sprite> crate3Cheese;
        public static List<Sprite> crate3Letuce;
        public static List<Sprite> crate3Onion;
        public static List<Sprite> crate4Tomato;
        public static List<Sprite> crate4Cheese;
        public static List<Sprite> crate4Letuce;
        public static List<Sprite> crate4Onion;
        public static List<Sprite> crate5Tomato;
        public static List<Sprite> crate5Cheese;
        public static List<Sprite> crate5Letuce;
        public static List<Sprite> crate5Onion;
        public static List<Sprite> crate6Tomato;
        public static List<Sprite> crate6Cheese;
        public static List<Sprite> crate6Letuce;
        public static List<Sprite> crate6Onion;

        [Header("Ingredients Statics")]
        public static GameObject bread;
        public static GameObject burguer;
        public static GameObject tomato;
        public static GameObject tomatoSliced;
        public static GameObject cheese;
        public static GameObject cheeseSliced;
        public static GameObject letuce;
        public static GameObject letuceSliced;
        public static GameObject onion;
        public static GameObject onionSliced;

        [Header("Full Meals Statics 1 Ing")]
        public static GameObject breadEnded;
        public static GameObject burguerEnded;
        public static GameObject tomatoEnded;
        public static GameObject cheeseEnded;
        public static GameObject letuceEnded;
        public static GameObject onionEnded;

        [Header("Full Meals Statics 2 Ing")]
        public static GameObject breadBurguerEnded;
        public static GameObject breadCheeseEnded;
        public static GameObject breadTomatoEnded;
        public static GameObject breadOnionEnded;
        public static GameObject breadLetuceEnded;

        public static GameObject burguerBurguerEnded;
        public static GameObject burguerTomatoEnded;
        public static GameObject burguerCheeseEnded;
        public static GameObject burguerOnionEnded;
        public static GameObject burguerLetuceEnded;

        public static GameObject cheeseLetuceEnded;
        public static GameObject cheeseOnionEnded;
        public static GameObject tomatoCheeseEnded;
        public static GameObject tomatoLetuceEnded;
        public static GameObject tomatoOnionEnded;
        public static GameObject letuceOnionEnded;

        [Header("Full Meals Statics 3 Ing")]
        public static GameObject breadBurguerBurguerEnded;
        public static GameObject breadBurguerCheeseEnded;
        public static GameObject breadBurguerTomatoEnded;
        public static GameObject burguerBurguerCheeseEnded;
        public static GameObject burguerBurguerTomatoEnded;

        public static GameObject breadBurguerLetuceEnded;
        public static GameObject breadBurguerOnionEnded;
        public static GameObject breadCheeseLetuceEnded;
        public static GameObject breadCheeseOnionEnded;
        public static GameObject breadTomatoCheeseEnded;
        public static GameObject breadTomatoLetuceEnded;
        public static GameObject breadTomatoOnionEnded;
        public static GameObject breadLetuceOnionEnded;

        public static GameObject burguerCheeseLetuceEnded;
        public static GameObject burguerCheeseOnionEnded;
        public static GameObject burguerTomatoCheeseEnded;
        public static GameObject burguerTomatoLetuceEnded;
        public static GameObject burguerTomatoOnionEnded;
        public static GameObject burguerLetuceOnionEnded;

        public static GameObject cheeseLetuceOnionEnded;
        public static GameObject tomatoCheeseLetuceEnded;
        public static GameObject tomatoCheeseOnionEnded;
        public static GameObject tomatoLetuceOnionEnded;

        [Header("Full Meals Statics 4 Ing")]
        public static GameObject breadBurguerBurguerCheeseEnded;
        public static GameObject breadBurguerBurguerTomatoEnded;
        public static GameObject breadBurguerTomatoCheeseEnded;
        public static GameObject breadBurguerLetuceOnionEnded;

        public static GameObject breadBurguerCheeseLetuceEnded;
        public static GameObject breadBurguerCheeseOnionEnded;
        public static GameObject breadBurguerTomatoLetuceEnded;
        public static GameObject breadBurguerTomatoOnionEnded;
        public static GameObject breadCheeseLetuceOnionEnded;
        public static GameObject breadTomatoLetuceOnionEnded;
        public static GameObject breadTomatoCheeseLetuceEnded;
        public static GameObject breadTomatoCheeseOnionEnded;

        public static GameObject burguerCheeseLetuceOnionEnded;
        public static GameObject burguerTomatoCheeseLetuceEnded;
        public static GameObject burguerTomatoCheeseOnionEnded;
        public static GameObject burguerTomatoLetuceOnionEnded;

        [Header("Full Meals 5 Ing")]
        public static GameObject breadBurguerCheeseLetuceOnionEnded;
        public static GameObject breadBurguerTomatoLetuceOnionEnded;
        public static GameObject breadBurguerTomatoCheeseLetuceEnded;
        public static GameObject breadBurguerTomatoCheeseOnionEnded;

        public static GameObject burguerSospechosaEnded;

        /// <summary>
        /// recipesToDo is replaced with a fresh list on each ConfigLoader.LoadConfig call.
        /// LoadConfig only ever reads levels 1 to 9. recipesLevel11 is read by GetRecipeEnded for
        /// the suspicious ending.
        /// </summary>
        public static List<Recipe> recipesBackUp;
        public static List<Recipe> recipesToDo;
        public static List<Recipe> recipesLevel1;
        public static List<Recipe> recipesLevel2;
        public static List<Recipe> recipesLevel3;
        public static List<Recipe> recipesLevel4;
        public static List<Recipe> recipesLevel5;
        public static List<Recipe> recipesLevel6;
        public static List<Recipe> recipesLevel7;
        public static List<Recipe> recipesLevel8;
        public static List<Recipe> recipesLevel9;
        public static List<Recipe> recipesLevel10;
        public static List<Recipe> recipesLevel11;

        /// <summary>
        /// Builds the sprite row for a recipe card. Bread always comes first, then the given
        /// ingredients in order, then Burguer last. For example, ["Tomato", "Cheese"] gives four
        /// sprites: bread, tomato, cheese, burguer. An empty list still gives bread and burguer,
        /// and any unknown name throws.
        /// </summary>
        public static List<Sprite> GetSpriteListByName(List<string> ingredients) {
            List<Sprite> spritesList = new List<Sprite>();

            spritesList.Add(GetSpritesByName("Bread"));
            foreach (string aux in ingredients) {
                spritesList.Add(GetSpritesByName(aux));
            }
            spritesList.Add(GetSpritesByName("Burguer"));

            return spritesList;
        }

        /// <summary>
        /// Names are matched exactly and case-sensitively, spelled as in the code ("Burguer",
        /// "Letuce"). Vegetables read index 1 of their crate 3 list, while GetSpriteByType reads
        /// index 0, so each crate 3 list needs at least two sprites.
        /// </summary>
        public static Sprite GetSpritesByName(string ingredient) {
            switch (ingredient) {
                case "Burguer": {
                    return crate1Burguer[0];
                }
                case "Bread": {
                    return crate2Bread[0];
                }
                case "Tomato": {
                    return crate3Tomato[1];
                }
                case "Cheese": {
                    return crate3Cheese[1];
                }
                case "Letuce": {
                    return crate3Letuce[1];
                }
                case "Onion": {
                    return crate3Onion[1];
                }
                default: {
                    throw new System.Exception("Wrong name");
                }
            }
        }

        /// <summary>
        /// Always reads index 0 of the matching list. Bread and Burguer use crates 2 and 1, and the
        /// vegetables use crate 3.
        /// </summary>
        public static Sprite GetSpriteByType(MealStatus.TypeMeal type) {
            switch (type) {
                case MealStatus.TypeMeal.BREAD: {
                    return crate2Bread[0];
                }
                case MealStatus.TypeMeal.BURGUER: {
                    return crate1Burguer[0];
                }
                case MealStatus.TypeMeal.TOMATO: {
                    return crate3Tomato[0];
                }
                case MealStatus.TypeMeal.CHEESE: {
                    return crate3Cheese[0];
                }
                case MealStatus.TypeMeal.LETUCE: {
                    return crate3Letuce[0];
                }
                case MealStatus.TypeMeal.ONION: {
                    return crate3Onion[0];
                }
                default: {
                    throw new System.Exception("Wrong name");
                }
            }
        }

        /// <summary>
        /// NORMAL and every other value return the last entry of recipesToDo, which throws if that
        /// list is empty. SUSPICIOUS needs at least one recipe in recipesLevel11.
        /// </summary>
        public static Recipe GetRecipeEnded() {
            switch (GameController.endLevelType) {
                case GameController.EndLevelType.NORMAL:
                    return recipesToDo[recipesToDo.Count - 1];
                case GameController.EndLevelType.SUSPICIOUS:
                    return recipesLevel11[0];
                default:
                    return recipesToDo[recipesToDo.Count - 1];
            }
        }

        /// <summary>
        /// Maps the ordered stack on a dish, index 0 first, to a finished-meal prefab. Order
        /// matters: some permutations of the same ingredients share a prefab, such as
        /// Bread,Tomato,Burguer and Bread,Burguer,Tomato, but any order not listed falls through
        /// and throws.
        /// </summary>
        public static GameObject GetMealSprite(List<MealStatus> _mealOnDish) {
            switch (_mealOnDish.Count) {
                // A single ingredient maps straight to its own prefab.
                case 1: {
                    switch (_mealOnDish[0].typeMeal) {
                        case MealStatus.TypeMeal.BREAD: {
                            return breadEnded;
                        }
                        case MealStatus.TypeMeal.BURGUER: {
                            return burguerEnded;
                        }
                        case MealStatus.TypeMeal.TOMATO: {
                            return tomatoEnded;
                        }
                        case MealStatus.TypeMeal.CHEESE: {
                            return cheeseEnded;
                        }
                        case MealStatus.TypeMeal.LETUCE: {
                            return letuceEnded;
                        }
                        case MealStatus.TypeMeal.ONION: {
                            return onionEnded;
                        }
                    }
                    // Only reached if the single ingredient is not one of the six types, which
                    // then ends in the exception below.
                    break;
                }
                // Pairs are only recognised in the order checked here; a reversed pair such as
                // Tomato,Bread throws.
                case 2: {
                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO) {
                        return breadTomatoEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return breadCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadOnionEnded;
                    }

                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return burguerBurguerEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO) {
                        return burguerTomatoEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return burguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return burguerLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.ONION) {
                        return burguerOnionEnded;
                    }

                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return cheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.ONION) {
                        return cheeseOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return tomatoCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return tomatoLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.ONION) {
                        return tomatoOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.ONION) {
                        return letuceOnionEnded;
                    }

                    break;
                }
                // Triples accept a few swapped orders, mostly where Burguer moves between
                // positions 1 and 2. Every other order of the same three ingredients throws.
                case 3: {
                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerBurguerEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO) {
                        return breadBurguerTomatoEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerTomatoEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return breadBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadBurguerOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.ONION && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadBurguerLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerLetuceEnded;
                    }

                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadCheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadCheeseOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return breadTomatoCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadTomatoLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadTomatoOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadLetuceOnionEnded;
                    }

                    // Burguer & 2 Ing
                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return burguerBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return burguerBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return burguerBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.ONION && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return burguerBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO) {
                        return burguerBurguerTomatoEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return burguerBurguerTomatoEnded;
                    }

                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return burguerCheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return burguerCheeseOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return burguerTomatoCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return burguerTomatoLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return burguerTomatoOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return burguerLetuceOnionEnded;
                    }

                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return cheeseLetuceOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return tomatoCheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return tomatoCheeseOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION) {
                        return tomatoLetuceOnionEnded;
                    }

                    break;
                }
                // Four-ingredient stacks always need Bread at index 0 or Burguer at index 0; other
                // starts throw.
                case 4: {
                    // Bread & 3 Ing
                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return breadBurguerBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerBurguerCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadBurguerLetuceOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadBurguerLetuceOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.TOMATO) {
                        return breadBurguerBurguerTomatoEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerBurguerTomatoEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.BURGUER) {
                        return breadBurguerBurguerTomatoEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return breadBurguerTomatoCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.TOMATO) {
                        return breadBurguerTomatoCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return breadBurguerTomatoCheeseEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadBurguerCheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return breadBurguerCheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadBurguerCheeseOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.CHEESE) {
                        return breadBurguerCheeseOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.TOMATO) {
                        return breadBurguerTomatoLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadBurguerTomatoLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.ONION && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.TOMATO) {
                        return breadBurguerTomatoOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadBurguerTomatoOnionEnded;
                    }

                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadCheeseLetuceOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadTomatoLetuceOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadTomatoCheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadTomatoCheeseOnionEnded;
                    }

                    // Burguer Statics 3 Ing
                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.CHEESE &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return burguerCheeseLetuceOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return burguerTomatoCheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.CHEESE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return burguerTomatoCheeseOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BURGUER && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.TOMATO &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.ONION) {
                        return burguerTomatoLetuceOnionEnded;
                    }
                    break;
                }
                // Only these four exact five-ingredient sequences exist. Any other order, or a
                // stack with two burguers, throws.
                case 5: {
                    if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.LETUCE && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.CHEESE &&
                        _mealOnDish[4].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadBurguerCheeseLetuceOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.LETUCE &&
                        _mealOnDish[4].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadBurguerTomatoLetuceOnionEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.CHEESE &&
                        _mealOnDish[4].typeMeal == MealStatus.TypeMeal.LETUCE) {
                        return breadBurguerTomatoCheeseLetuceEnded;
                    }
                    else if (_mealOnDish[0].typeMeal == MealStatus.TypeMeal.BREAD && _mealOnDish[1].typeMeal == MealStatus.TypeMeal.BURGUER &&
                        _mealOnDish[2].typeMeal == MealStatus.TypeMeal.TOMATO && _mealOnDish[3].typeMeal == MealStatus.TypeMeal.CHEESE &&
                        _mealOnDish[4].typeMeal == MealStatus.TypeMeal.ONION) {
                        return breadBurguerTomatoCheeseOnionEnded;
                    }
                    break;
                }
            }
            // Reached for a count of 0 or above 5 and for any sequence not listed above, so
            // callers must pass only known stacks.
            throw new System.Exception("NO SPRITE REFERENCE IS HERE BY THIS MEAL");
        }

        /// <summary>
        /// Crates 1 and 2 ignore _type. Crates 3 to 6 accept only Tomato, Cheese, Letuce or Onion.
        /// The stored static list itself is returned, so a caller that edits it changes it for
        /// everyone.
        /// </summary>
        public static List<Sprite> GetSpriteListCrate(int _crate, MealStatus.TypeMeal _type) {
            switch (_crate) {
                case 1: {
                    return crate1Burguer;
                }
                case 2: {
                    return crate2Bread;
                }
                case 3: {
                    switch (_type) {
                        case MealStatus.TypeMeal.TOMATO: {
                            return crate3Tomato;
                        }
                        case MealStatus.TypeMeal.CHEESE: {
                            return crate3Cheese;
                        }
                        case MealStatus.TypeMeal.LETUCE: {
                            return crate3Letuce;
                        }
                        case MealStatus.TypeMeal.ONION: {
                            return crate3Onion;
                        }
                        default: {
                            throw new System.Exception("Error no mealType on crate 3 - most be a TOMATO CHEESE LETUCE or ONION");
                        }
                    }
                }
                case 4: {
                    switch (_type) {
                        case MealStatus.TypeMeal.TOMATO: {
                            return crate4Tomato;
                        }
                        case MealStatus.TypeMeal.CHEESE: {
                            return crate4Cheese;
                        }
                        case MealStatus.TypeMeal.LETUCE: {
                            return crate4Letuce;
                        }
                        case MealStatus.TypeMeal.ONION: {
                            return crate4Onion;
                        }
                        default: {
                            throw new System.Exception("Error no mealType on crate 4 - most be a TOMATO CHEESE LETUCE or ONION");
                        }
                    }
                }
                case 5: {
                    switch (_type) {
                        case MealStatus.TypeMeal.TOMATO: {
                            return crate5Tomato;
                        }
                        case MealStatus.TypeMeal.CHEESE: {
                            return crate5Cheese;
                        }
                        case MealStatus.TypeMeal.LETUCE: {
                            return crate5Letuce;
                        }
                        case MealStatus.TypeMeal.ONION: {
                            return crate5Onion;
                        }
                        default: {
                            throw new System.Exception("Error no mealType on crate 5 - most be a TOMATO CHEESE LETUCE or ONION");
                        }
                    }
                }
                case 6: {
                    switch (_type) {
                        case MealStatus.TypeMeal.TOMATO: {
                            return crate6Tomato;
                        }
                        case MealStatus.TypeMeal.CHEESE: {
                            return crate6Cheese;
                        }
                        case MealStatus.TypeMeal.LETUCE: {
                            return crate6Letuce;
                        }
                        case MealStatus.TypeMeal.ONION: {
                            return crate6Onion;
                        }
                        default: {
                            throw new System.Exception("Error no mealType on crate 6 - most be a TOMATO CHEESE LETUCE or ONION");
                        }
                    }
                }
                default: {
                    throw new System.Exception("Wrong crate selected");
                }
            }
        }
    }
}
