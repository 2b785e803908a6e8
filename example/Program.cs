// The console host: does the engine host's part for the game's scripts. It keeps the player's
// progress in playerprefs.txt in the working folder and reads one command a line (see README).
using System;

Host.Start("playerprefs.txt");
string line;
while ((line = Console.ReadLine()) != null && Host.Do(line))
{
}
UnityEngine.PlayerPrefs.Save();
