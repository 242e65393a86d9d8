// Starts the game at its main menu, then reads the player's commands from standard input, one a line.
using System;
using UnityEngine;

Host.Start();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
    Host.Do(line);
