// The console example: starts the game at scene 0 and plays the commands typed on standard input,
// one a line, until the input ends or the game quits. The README lists the commands.
using UnityEngine;

Example.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    Example.Run(line);
}
