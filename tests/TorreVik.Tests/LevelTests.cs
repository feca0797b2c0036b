/*
 * Tests a kitchen level end to end through a Game harness. Each test builds a level, drives it
 * with taps and simulated waits on g.p, and then reads back sprites, texts and static members such
 * as Wallet.coins, GameController.pauseTimer, OrderTab.typesToOrder and Puntuations. Each Game is
 * disposed through using when its test, or its block, ends.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TorreVik.MealStatus.TypeMeal;

namespace TorreVik.Tests
{
    public class LevelTests
    {
        /// <summary>
        /// The expected crates, grills and boards are counted only among objects active in the
        /// hierarchy, so inactive ones in the lists do not count.
        /// </summary>
        [Theory]
        [InlineData(1, "kitchen_0", 3, 1, 1)]
        [InlineData(9, "kitchen_2", 6, 3, 3)]
        public void LevelStartsWithTheKitchenItsConfigGives(int level, string look, int crates, int grills, int boards)
        {
            using var g = new Game(level);
            Assert.Equal(look, g.Sprite("kitchenLook"));
            Assert.Equal(crates, g.k.game.mealPostsList.Count(post => post.gameObject.activeInHierarchy));
            Assert.Equal(grills, g.k.burguerMaker.fires.Count(fire => fire.gameObject.activeInHierarchy));
            Assert.Equal(boards, g.k.burguerMaker.tableCuts.Count(board => board.gameObject.activeInHierarchy));
            Assert.Equal("cleanDishes_4", g.Sprite("cleanDishes"));

            // The meal types in play must be as many distinct types as there are crates, and each
            // order button must be interactable exactly when its meal type is in play.
            var inPlay = g.k.game.GetTypeMealsCanUse();
            Assert.Equal(crates, inPlay.Distinct().Count());
            foreach (Button pack in g.k.orderTab.mealsToOrderBtn)
                Assert.Equal(inPlay.Contains(pack.GetComponent<MealOrderButton>().typeMeal), pack.interactable);

            // A new level starts paused, with the exercise on screen.
            Assert.True(GameController.pauseTimer);
            Assert.NotNull(g.p.Find("exercise"));
        }

        [Fact]
        public void PacksAreChargedToTheWalletAndAddedToTheStock()
        {
            // The level starts with no coins, and finishing the exercise and confirming the alert
            // must leave 5.
            using var g = new Game(9, coins: 0);
            // typesToOrder is static, so its count is taken first and the later check is made
            // relative to it.
            int listed = OrderTab.typesToOrder.Count;
            g.p.Tap("finish");
            g.p.Tap("alertConfirm");
            Assert.Equal(5, Wallet.coins);

            g.p.Tap("packBread.plus");
            g.p.Tap("packBread.plus");
            g.p.Tap("packTomato.plus");
            g.p.Wait(0.5f);
            Assert.Equal("4", g.Text("orderPanel.total"));

            // The coin's resting local position is saved so the test can check that it moves to
            // the pressed plus button (x within 0.3) and is back after one second.
            Transform coin = g.p.Find("orderPanel.coin").transform;
            Vector3 rest = coin.localPosition;
            g.p.Tap("packTomato.plus");
            Assert.Equal("1", g.Text("packTomato.count"));
            Assert.Equal(listed + 3, OrderTab.typesToOrder.Count);
            Assert.Equal(g.p.Find("packTomato.plus").transform.position.x, coin.position.x, 0.3);
            g.p.Wait(1);
            Assert.Equal(rest, coin.localPosition);

            // Confirming the order charges the wallet, updates both stock labels, closes the panel
            // and starts the timer.
            g.p.Tap("orderConfirm");
            g.p.Wait(0.5f);
            Assert.Equal(1, Wallet.coins);
            Assert.Equal("1", g.Text("wallet.coins"));
            Assert.Equal("x8", g.Text("stockBread"));
            Assert.Equal("x4", g.Text("stockTomato"));
            Assert.Null(g.p.Find("orderPanel"));
            Assert.True(GameController.IsTimerRunning());
        }

        [Fact]
        public void TicketsArriveWhenTheKitchenRunsHoldWhilePausedAndExpireAsLost()
        {
            // Time passes for 3 seconds before ToKitchen, and no tickets arrive in that time.
            using var g = new Game(1);
            g.p.Wait(3);
            Assert.Empty(g.k.tickets.activesTicketsList);

            g.ToKitchen();
            Assert.Equal(2, g.k.tickets.activesTicketsList.Count);
            // Both sprites follow g.Extra: the extra slot shows its lowercased name and the meal
            // sprite name embeds it.
            Assert.Equal(g.Extra.ToString().ToLower(), g.Sprite("ticket1.extra1"));
            Assert.Equal("breadBurguer" + g.Extra + "Ended", g.Sprite("ticket1.meal"));

            // While pauseTimer is set, the ticket's time text stays frozen for 5 seconds; after
            // unpausing, 37 more seconds let both tickets expire as lost and ticket1 is removed.
            GameController.pauseTimer = true;
            string held = g.Text("ticket1.time");
            g.p.Wait(5);
            Assert.Equal(held, g.Text("ticket1.time"));
            GameController.pauseTimer = false;

            g.p.Wait(37);
            Assert.Equal("2", g.k.puntuations.lostsNumTMP.text);
            Assert.Null(g.p.Find("ticket1"));
        }

        [Fact]
        public void IncrementTimeMovesTheLevelTimeAndTimeOutEndsTheLevel()
        {
            using var g = new Game(1);
            g.ToKitchen();
            // Moving the time back by 170 and then forward by 5 keeps the level running at 13
            // seconds but ends it by 16, when the score panel shows and timeScale is 0.
            g.k.game.IncrementTime(-170);
            g.p.Wait(9);
            g.k.game.IncrementTime(5);
            g.p.Wait(4);
            Assert.True(GameController.IsTimerRunning());
            Assert.Null(g.p.Find("scorePanel"));

            g.p.Wait(3);
            Assert.False(GameController.IsTimerRunning());
            Assert.NotNull(g.p.Find("scorePanel"));
            Assert.Equal(0, Time.timeScale);
        }

        [Fact]
        public void LevelEndCountsTheTicketsAndSavesStarsAndPoints()
        {
            // Ending one ticket twice as right and once as wrong gives 2 of 3, shown as 66%. One
            // lost ticket then makes it 2 of 4, shown as 50%, which earns one star and points for
            // the right tickets only.
            using (var g = new Game(1))
            {
                g.ToKitchen();
                Ticket ticket = g.k.tickets.activesTicketsList[0];
                g.k.tickets.OnTicketEnds(ticket, true);
                g.k.tickets.OnTicketEnds(ticket, true);
                g.k.tickets.OnTicketEnds(ticket, false);
                Assert.Equal("66%", g.k.puntuations.preguntasNumTMP.text);
                g.k.tickets.OnTicketLostTime();
                g.k.game.IncrementTime(-200);
                g.p.Wait(1);

                Assert.Equal("2", g.Text("score.right"));
                Assert.Equal("1", g.Text("score.wrong"));
                Assert.Equal("1", g.Text("score.lost"));
                Assert.Equal("50%", g.Text("score.percent"));
                Assert.Equal(1, Puntuations.GetStars());
                Assert.Equal(2 * Puntuations.POINTS_CORRECT_TICKET, Puntuations.GetLadrillos());
            }
            // One right ticket with no wrong or lost ones earns three stars plus the all-correct
            // bonus.
            using (var g = new Game(1))
            {
                g.ToKitchen();
                g.k.tickets.OnTicketEnds(g.k.tickets.activesTicketsList[0], true);
                g.k.game.IncrementTime(-200);
                g.p.Wait(1);

                Assert.Equal(3, Puntuations.GetStars());
                Assert.Equal(Puntuations.POINTS_CORRECT_TICKET + Puntuations.POINTS_ALL_CORRECT, Puntuations.GetLadrillos());
            }
        }
    }
}
