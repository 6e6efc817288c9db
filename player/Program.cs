using System;
using System.IO;

/// <summary>
/// dotnet run --project player [-- SCENE [SAVE_FOLDER]]: starts scene SCENE ("Prepare" unless given;
/// "Control", the navmesh demo, reads its data from the folder navmesh of the current folder),
/// keeping saved data in SAVE_FOLDER ("save" unless given), then reads one command a line from
/// standard input (see Host.Run) and prints the screen after each, until "quit" or the end of input.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string scene = args.Length > 0 ? args[0] : "Prepare";
        string save = Path.GetFullPath(args.Length > 1 ? args[1] : "save");
        Host.Start(scene, save);
        Console.Write(Host.ScreenText());
        Host.RunFrames(Host.SettleFrames);
        Console.Write(Host.ScreenText());
        string line;
        while (!Host.Quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            try
            {
                Host.Run(line);
            }
            catch (ArgumentException e)
            {
                Console.WriteLine(e.Message);
            }
            Console.Write(Host.ScreenText());
        }
        return 0;
    }
}
