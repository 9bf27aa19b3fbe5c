using System;

Shell.Start();
Console.WriteLine("Makeup salon: the main menu is open. Type commands (see README); end with Ctrl-D.");
string line;
while ((line = Console.ReadLine()) != null) Shell.Run(line);
