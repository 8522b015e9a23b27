using System;

namespace Lanviro
{
    /// <summary>
    /// Prints the folder and paths that LanviroSetup computed, and the gradient mode of the
    /// direction given as the first argument.
    /// </summary>
    public class Program
    {
        public static void Main(String[] args)
        {
            if (args.Length > 0)
            {
                LanviroSetup.gradientDirection = args[0];
            }
            Console.WriteLine(LanviroSetup.Version);
            Console.WriteLine(LanviroSetup.ExeDir);
            Console.WriteLine(LanviroSetup.SetupFileName);
            Console.WriteLine(LanviroSetup.FlashCurPlayListFile);
            Console.WriteLine(LanviroSetup.getGradientDirection());
        }
    }
}
