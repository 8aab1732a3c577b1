// The game's start: builds the scene, then runs the typed commands, one a line, until input ends.
var host = new Host();
host.Start();
string line;
while ((line = System.Console.ReadLine()) != null)
    host.Run(line);
