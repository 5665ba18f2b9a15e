using System;

// Opens Title, then takes one button handler name a line until QuitGame or the end of input.
var host = new Host();
Console.WriteLine(host.Screen());
while (host.Running && Console.ReadLine() is string line)
{
    string answer = host.Press(line.Trim());
    if (host.Running)
        Console.WriteLine(answer ?? host.Screen());
}
