// Starts the app on the Android stand-in: dotnet run --project stubs/Host [-- ActivityFullName].
// Reads commands from standard input (type <id> <text>, click <id>, check <id>, select <id> <n>,
// row <listId> <n> [<childId>], key back|enter|home, scan <text>, dialog <button>, push <text>, quit)
// and prints the screen after each. What the app itself writes to the console goes to standard error.
using System;
using System.IO;

namespace Host
{
    static class Program
    {
        static void Main(string[] args)
        {
            TextWriter screen = Console.Out;
            Console.SetOut(Console.Error);
            using (var host = new AppHost())
            {
                host.Launch(args.Length > 0 ? args[0] : null);
                screen.WriteLine(host.Screen());
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    if (line.Trim().Length == 0)
                        continue;
                    screen.WriteLine();
                    screen.WriteLine("> " + line.Trim());
                    try
                    {
                        host.Run(line);
                    }
                    catch (Exception e)
                    {
                        screen.WriteLine("error: " + e.Message);
                    }
                    screen.WriteLine(host.Screen());
                }
            }
        }
    }
}
