// Host stand-in: starts a level as Unity would load the kitchen scene, then plays the commands
// read from standard input, one a line.
using System;
using UnityEngine;

namespace TorreVik.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int level = args.Length > 0 ? int.Parse(args[0]) : 1;
            ConfigLoader.LoadConfig(level);
            var player = new Player(KitchenScene.Build());
            Host.Run(Host.FrameTime);
            Console.WriteLine("TorreVik, level " + level + ". Commands: tap NAME | drag NAME TARGET [SECONDS] | type NAME TEXT | wait SECONDS | show [NAME] | quit");
            string line;
            while ((line = Console.ReadLine()) != null && player.Command(line))
            {
            }
        }
    }
}
