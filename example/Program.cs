// The start: builds the named scene ("GotoSchool" when none is named) and plays it from the commands read on standard input.
using System;

Host.Start(args.Length > 0 ? args[0] : "GotoSchool");
for (string line; (line = Console.ReadLine()) != null;)
    Host.Run(line);
