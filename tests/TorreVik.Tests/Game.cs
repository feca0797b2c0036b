using System;
using System.IO;
using TMPro;
using TorreVik.Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps static state between scenes, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorreVik.Tests
{
    /// <summary>
    /// A level started as the example starts it, played through the example's player; at the end
    /// the game code must have thrown nothing.
    /// </summary>
    public sealed class Game : IDisposable
    {
        public readonly Kitchen k;
        public readonly Player p;

        public Game(int level, int exerciseType = 1, int coins = 50)
        {
            Host.Exceptions.Clear();
            Ejercicios.type1Used = exerciseType > 1;
            Ejercicios.type2Used = exerciseType > 2;
            Wallet.coins = coins;
            ConfigLoader.LoadConfig(level);
            k = KitchenScene.Build();
            p = new Player(k);
            Host.Run(Host.FrameTime);
        }

        /// <summary>Finishes the type-1 exercise, buys one pack of each type named and starts the kitchen.</summary>
        public void ToKitchen(params MealStatus.TypeMeal[] packs)
        {
            p.Tap("finish");
            p.Tap("alertConfirm");
            foreach (MealStatus.TypeMeal pack in packs) p.Tap("pack" + pack + ".plus");
            p.Tap("orderConfirm");
        }

        /// <summary>The name of the crate's post that holds that ingredient.</summary>
        public string Post(MealStatus.TypeMeal type) =>
            k.game.mealPostsList.Find(post => post.typeMeal == type && post.gameObject.activeInHierarchy).name;

        public MealStatus.TypeMeal Extra => k.game.mealPostsList[2].typeMeal;

        public string Text(string name) => p.Find(name).GetComponent<TextMeshProUGUI>().text;

        public string Sprite(string name) => p.Find(name).GetComponent<Image>()?.sprite?.name ?? p.Find(name).GetComponent<SpriteRenderer>().sprite.name;

        public MealStatus Meal(string name) => p.Find(name).GetComponent<MealStatus>();

        /// <summary>Takes an ingredient from its crate to a board and taps the spot shown three times.</summary>
        public void Cut(MealStatus.TypeMeal type, string board = "board1")
        {
            p.Drag(Post(type), board);
            for (int i = 1; i <= 3; i++) Assert.True(p.Tap(Spot(board, true)));
            p.Wait(0.5f);
        }

        /// <summary>The first of the board's spots whose image is shown, or is not.</summary>
        public string Spot(string board, bool shown)
        {
            for (int i = 1; ; i++)
                if (p.Find(board + ".spot" + i).GetComponent<Image>().enabled == shown) return board + ".spot" + i;
        }

        /// <summary>Everything the game printed while the action ran.</summary>
        public static string Logged(Action action)
        {
            TextWriter console = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try { action(); }
            finally { Console.SetOut(console); }
            return log.ToString();
        }

        public void Dispose() => Assert.Empty(Host.Exceptions);
    }
}
