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
            Player player = Load(args.Length > 0 ? int.Parse(args[0]) : 1);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Loading another level keeps the game's static state, as a new Unity scene does.
                if (line.StartsWith("level ") && int.TryParse(line.Substring(6), out int level))
                    player = Load(level);
                else if (!player.Command(line))
                    break;
            }
        }

        static Player Load(int level)
        {
            ConfigLoader.LoadConfig(level);
            var player = new Player(KitchenScene.Build());
            Host.Run(Host.FrameTime);
            Console.WriteLine("TorreVik, level " + level + ". Commands: tap NAME | drag NAME TARGET [SECONDS] | type NAME TEXT | wait SECONDS | show [NAME] | level N | quit");
            return player;
        }
    }
}
