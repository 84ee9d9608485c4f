// The start: plays the engine's part for level1, one frame for each line read from standard input,
// until the input ends or the game asks for another scene.
using System;

public static class Program
{
    public static void Main()
    {
        LevelRun run = new LevelRun();
        string line;
        while (! run.ended && (line = Console.ReadLine()) != null)
        {
            Console.Write(run.Frame(line));
        }
    }
}
