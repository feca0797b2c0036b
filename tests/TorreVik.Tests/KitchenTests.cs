/*
 * Plays level 1 in the kitchen through the player, from buying packs through cooking, cutting,
 * stacking, delivering and washing, and checks stock labels, sprite names, timers and what is left
 * in the scene. Each test builds a fresh Game, and most reach the kitchen through ToKitchen, which
 * finishes the first exercise and buys the named packs. Waits advance time so that delayed steps
 * such as cooking, returning items or scoring take effect, and objects made at run time are found
 * by their clone names, which is how Count proves an item was removed or never made.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static TorreVik.MealStatus.TypeMeal;

namespace TorreVik.Tests
{
    public class KitchenTests
    {
        /// <summary>
        /// Counts the instantiated copies of name in this transform and everything below it; one
        /// burguer(Clone) on a grill gives 1 for "burguer".
        /// </summary>
        static int Count(Transform t, string name)
        {
            int n = t.name == name + "(Clone)" ? 1 : 0;
            foreach (Transform child in t) n += Count(child, name);
            return n;
        }

        /// <summary>
        /// Lower-case enum names are the object names the tests look up for an ingredient, so
        /// Tomato gives tomato.
        /// </summary>
        static string Lower(MealStatus.TypeMeal type) => type.ToString().ToLower();

        [Fact]
        public void CrateGivesIngredientsWhileStockLastsAndTakesBackOneDroppedNowhere()
        {
            using var g = new Game(1);
            g.ToKitchen(Burguer);
            Assert.Equal("x2", g.Text("stockBurguer"));
            Assert.Equal("crate1Burguer_2", g.Sprite("post1"));

            // With no plate on dish1 the patty is refused: stock drops at the drag and is back
            // after half a second, with no copy left.
            g.p.Drag("post1", "dish1");
            Assert.Equal("x1", g.Text("stockBurguer"));
            g.p.Wait(0.5f);
            Assert.Equal("x2", g.Text("stockBurguer"));
            Assert.Equal(0, Count(g.k.root.transform, "burguer"));

            // One patty stays on the grill and one is thrown away, using up the two-patty pack;
            // the crate then shows its empty sprite, and a further drag makes nothing.
            g.p.Drag("post1", "grill1");
            g.p.Drag("post1", "trash");
            g.p.Wait(1);
            Assert.Equal("x0", g.Text("stockBurguer"));
            Assert.Equal("crate1Burguer_0", g.Sprite("post1"));
            g.p.Drag("post1", "grill1");
            Assert.Equal(1, Count(g.k.root.transform, "burguer"));
            Assert.Equal("x0", g.Text("stockBurguer"));
        }

        [Fact]
        public void PattyCooksAtTwentySecondsBurnsAtThirtyAndLiftingItStopsTheGrill()
        {
            using var g = new Game(1);
            g.ToKitchen(Burguer);
            g.p.Drag("post1", "grill1");
            MealStatus patty = g.Meal("burguer");
            // The waits add up: still raw at 19 s, cooked at 21.5 s, the grill alert appears
            // between 21.5 and 23.5 s, and the patty is burnt by 30.5 s.
            g.p.Wait(19);
            Assert.True(patty.IsCrudeMeal());
            Assert.Equal("fire1_1", g.Sprite("grill1.image"));

            g.p.Wait(2.5f);
            Assert.Equal("burguerCooked", patty.GetSprite().name);
            Assert.Equal("fire1_2", g.Sprite("grill1.image"));
            Assert.False(g.p.Find("grill1.alert").GetComponent<SpriteRenderer>().enabled);
            g.p.Wait(2);
            Assert.True(g.p.Find("grill1.alert").GetComponent<SpriteRenderer>().enabled);
            g.p.Wait(7);
            Assert.True(patty.IsTrashMeal());
            Assert.Equal("burguerBurnt", patty.GetSprite().name);
            Assert.Equal("fire1_3", g.Sprite("grill1.image"));

            // A fresh patty lifted after 10 s and dropped on a dish with no plate must free the
            // grill and reset its sprite and timer.
            g.p.Drag("burguer", "trash");
            g.p.Drag("post1", "grill1");
            g.p.Wait(10);
            g.p.Drag("burguer", "dish1");
            g.p.Wait(1);
            Fire grill = g.k.burguerMaker.fires[0];
            Assert.False(grill.IsOccuped());
            Assert.Equal("fire1_0", g.Sprite("grill1.image"));
            Assert.Equal(0f, grill.circleTimer.fillAmount);
        }

        [Fact]
        public void ThreeTapsOnTheBoardCutTheIngredient()
        {
            using var g = new Game(1);
            MealStatus.TypeMeal extra = g.Extra;
            g.ToKitchen(extra);
            // Board sprites come in pairs per ingredient counted from Tomato, whole then cut; an
            // ingredient one enum step after Tomato gives board1_3, then board1_4.
            int whole = 2 * ((int)extra - (int)Tomato) + 1;
            g.p.Drag(g.Post(extra), "board1");
            MealStatus veg = g.Meal(Lower(extra));
            Assert.Equal("board1_" + whole, g.Sprite("board1.image"));

            g.p.Tap(g.Spot("board1", true));
            g.p.Tap(g.Spot("board1", true));
            // A tap on a spot that is not shown returns false and adds nothing, so after two good
            // taps the progress stays at two thirds, checked to three decimals.
            Assert.False(g.p.Tap(g.Spot("board1", false)));
            Assert.Equal(2 / 3f, g.k.burguerMaker.tableCuts[0].circleProgress.fillAmount, 3);
            Assert.False(veg.IsCutted());
            g.p.Tap(g.Spot("board1", true));
            g.p.Wait(0.5f);
            Assert.True(veg.IsCutted());
            Assert.Equal(Lower(extra) + "Cut", veg.GetSprite().name);
            Assert.Equal("board1_" + (whole + 1), g.Sprite("board1.image"));
        }

        [Fact]
        public void CleanPlateGoesOnADishSlotOrBackToThePost()
        {
            using var g = new Game(1);
            // No packs are bought; plates come from the clean-dish post, whose sprite goes from _4
            // to _3 when one is taken.
            g.ToKitchen();
            // A plate dropped in the trash is not lost: after a second the post is full again and
            // no plate copy remains.
            g.p.Drag("cleanDishes", "trash");
            Assert.Equal("cleanDishes_3", g.Sprite("cleanDishes"));
            g.p.Wait(1);
            Assert.Equal("cleanDishes_4", g.Sprite("cleanDishes"));
            Assert.Equal(0, Count(g.k.root.transform, "dishClean"));

            g.p.Drag("cleanDishes", "dish1");
            Assert.Equal("cleanDishes_3", g.Sprite("cleanDishes"));
            Assert.Equal("dishClean", g.Sprite("dish1"));
            Assert.True(g.k.burguerMaker.dishes[0].HasDishClean());
            Assert.False(g.k.burguerMaker.dishes[1].HasDishClean());
        }

        [Fact]
        public void StackInRecipeOrderMakesItsBurgerAndAnyOtherOrderTheBadlyMadeOne()
        {
            using var g = new Game(1);
            MealStatus.TypeMeal extra = g.Extra;
            g.ToKitchen(Bread, extra);
            // With plates on both dishes, the same two ingredients are stacked bread first on
            // dish1 and the cut ingredient first on dish2; only the first order makes its burger,
            // the other gives the sospechosa one.
            g.p.Drag("cleanDishes", "dish1");
            g.p.Drag("cleanDishes", "dish2");

            g.p.Drag("post2", "dish1");
            g.Cut(extra);
            g.p.Drag(Lower(extra), "dish1");
            g.Cut(extra);
            g.p.Drag(Lower(extra), "dish2");
            g.p.Drag("post2", "dish2");

            Assert.Equal("dish1", g.p.Find("bread" + extra + "Ended").transform.parent.name);
            Assert.Equal("dish2", g.p.Find("burguerSospechosaEnded").transform.parent.name);
        }

        [Fact]
        public void CompareIngredientsWantsTheSameNamesInTheSameOrder()
        {
            using var g = new Game(1);
            // Builds loose meals of the given types, in order, on new objects outside any dish.
            List<MealStatus> Stack(params MealStatus.TypeMeal[] types) => types.Select(t =>
            {
                MealStatus meal = new GameObject().AddComponent<MealStatus>();
                meal.type = t;
                return meal;
            }).ToList();
            var recipe = new Recipe(new List<string> { "Bread", "Burguer", "Tomato" }, Resources.breadBurguerTomatoEnded);

            Assert.Equal("breadBurguerTomatoEnded", recipe.imageRecipe.name);
            // The recipe lists names in order, so a swap, a missing item or an extra one must all
            // fail.
            Assert.True(recipe.CompareIngredients(Stack(Bread, Burguer, Tomato)));
            Assert.False(recipe.CompareIngredients(Stack(Bread, Tomato, Burguer)));
            Assert.False(recipe.CompareIngredients(Stack(Bread, Burguer)));
            Assert.False(recipe.CompareIngredients(Stack(Bread, Burguer, Tomato, Tomato)));
        }

        [Fact]
        public void DeliveredBurgerIsJudgedScoredAndItsPlateGoesToTheWasher()
        {
            using var g = new Game(1);
            MealStatus.TypeMeal extra = g.Extra;
            g.ToKitchen(Bread, Burguer, extra);
            g.p.Drag("post1", "grill1");
            // After 21 s the patty is cooked but not yet burnt.
            g.p.Wait(21);
            g.p.Drag("cleanDishes", "dish1");
            g.p.Drag("cleanDishes", "dish2");
            g.p.Drag("post2", "dish1");
            g.p.Drag("burguer", "dish1");
            g.Cut(extra);
            g.p.Drag(Lower(extra), "dish1");
            g.p.Drag("post2", "dish2");

            // A right burger on ticket1 shows the tick; 1.5 s later it is scored, the ticket is
            // gone, and its plate is dirty at the washer.
            g.p.Drag("breadBurguer" + extra + "Ended", "ticket1");
            Assert.Equal("tick", g.Sprite("checkTicket"));
            g.p.Wait(1.5f);
            Assert.Equal("1", g.k.puntuations.correctsNumTMP.text);
            Assert.Equal("dirtyDishes_1", g.Sprite("washer"));
            Assert.False(g.k.burguerMaker.dishes[0].HasDishClean());
            Assert.Null(g.p.Find("ticket1"));

            // Delivered with under a second left of its 35 s, the ticket doesn't expire as well.
            g.p.Wait(35 * (1 - g.p.Find("ticket2").GetComponent<Ticket>().circleTimer.fillAmount) - 1);
            // The wait is the ticket's remaining time less one second: a fill of 0.4 gives 35 ×
            // 0.6 − 1 = 20 s. Plain bread is then judged incorrect, not lost, and its plate is the
            // washer's second.
            g.p.Drag("breadEnded", "ticket2");
            Assert.Equal("cross", g.Sprite("checkTicket"));
            g.p.Wait(1.5f);
            Assert.Equal("1", g.k.puntuations.incorrectsNumTMP.text);
            Assert.Equal("0", g.k.puntuations.lostsNumTMP.text);
            Assert.Equal("dirtyDishes_2", g.Sprite("washer"));
        }

        [Fact]
        public void BinTakesAnIngredientAndABurgerWithItsPlate()
        {
            using var g = new Game(1);
            g.ToKitchen(Bread);
            // A single ingredient in the trash is gone after a second, and the bread stock must
            // read x3.
            g.p.Drag("post2", "trash");
            g.p.Wait(1);
            Assert.Equal(0, Count(g.k.root.transform, "bread"));
            Assert.Equal("x3", g.Text("stockBread"));

            g.p.Drag("cleanDishes", "dish1");
            g.p.Drag("post2", "dish1");
            // A finished item is binned together with its plate: the dish loses its plate and the
            // washer counts one dirty plate.
            g.p.Drag("breadEnded", "trash");
            g.p.Wait(1);
            Assert.Equal(0, Count(g.k.root.transform, "breadEnded"));
            Assert.False(g.k.burguerMaker.dishes[0].HasDishClean());
            Assert.Equal("dirtyDishes_1", g.Sprite("washer"));
        }

        [Fact]
        public void DirtyDishDraggedThroughTheWashZoneLongEnoughComesBackClean()
        {
            using var g = new Game(1);
            g.ToKitchen();
            g.p.Drag("cleanDishes", "dish1");
            // Emptying the dish directly sends its plate dirty to the washer without any stacking.
            g.k.burguerMaker.dishes[0].ResetListMealOnDish();
            Assert.Equal("cleanDishes_3", g.Sprite("cleanDishes"));
            Assert.Equal("dirtyDishes_1", g.Sprite("washer"));

            // A half-second hold in the wash zone washes nothing and leaves no progress; a
            // two-second hold cleans the plate and returns it to the clean post.
            g.p.Drag("washer", "washZone", 0.5f);
            Assert.Equal("dirtyDishes_1", g.Sprite("washer"));
            Assert.Equal(0f, g.p.Find("washer.progress").GetComponent<UnityEngine.UI.Image>().fillAmount);

            g.p.Drag("washer", "washZone", 2f);
            Assert.Equal("dirtyDishes_0", g.Sprite("washer"));
            Assert.Equal("cleanDishes_4", g.Sprite("cleanDishes"));
            Assert.Equal(0, Count(g.k.root.transform, "dishDirty"));
        }
    }
}
