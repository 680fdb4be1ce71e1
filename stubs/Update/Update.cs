// Stand-in for Update.exe, the maker's separate updater that MainMDIForm starts at load to fetch
// new versions from the maker's server. That server does not exist here, so this program only
// takes the same arguments (a number and the program's folder), says that no update source
// exists, and ends.
using System;

class Update
{
    static int Main(string[] args)
    {
        Console.WriteLine("Update.exe " + string.Join(" ", args) + ": no update source exists; nothing to do.");
        return 0;
    }
}
