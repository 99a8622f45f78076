using System;

/// <summary>
/// Plays the engine's part for the main menu scene: builds it, starts it, then sends each typed
/// "<object> <message>" line to that object and prints the objects left active.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var scene = new MenuScene();
        scene.Start();
        Console.WriteLine(scene.Active());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var target = words.Length == 2 ? scene.Find(words[0]) : null;
            if (target == null)
            {
                Console.WriteLine("usage: <object> <message>, for instance: Menu ShowMapGui");
                continue;
            }
            target.SendMessage(words[1]);
            Console.WriteLine(scene.Active());
        }
    }
}
