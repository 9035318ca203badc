// The start of the game here: builds the chosen board's scene, then reads commands from standard
// input, one line at a time, and prints the board's status after each line.
using System;
using UnityEngine;

if (args.Length != 1 || !Board.kinds.ContainsKey(args[0]))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- multi|single|try");
    return 2;
}
Board.Open(args[0]);
string line;
while (!Host.quit && (line = Console.ReadLine()) != null)
{
    Board.Run(line);
    Console.WriteLine(Board.current.Status());
}
return 0;
