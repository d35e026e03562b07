using System;

// Reads commands from standard input, one a line, and prints what the screen shows after each.
Player player = new Player();
Console.Write(player.Run("show"));
string line;
while (!player.Ended && (line = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected && line.Trim().Length > 0) Console.WriteLine("> " + line.Trim());
    Console.Write(player.Run(line));
}
