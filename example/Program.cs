using System;

/// <summary>
/// The console start: d clicks the dice, 0 to 6 click a white piece's button, end of input ends it.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameScene scene = new GameScene();
        Console.WriteLine("d rolls the dice, 0 to 6 move that white piece, end of input quits.");
        Console.WriteLine(scene.Describe());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            string refused = scene.Click(line.Trim());
            Console.WriteLine(refused ?? scene.Describe());
        }
    }
}
