using System;
using System.IO;
using DevExpress.EasyTest.Framework;

// Does the test runner's part: loads the EasyTest configuration named on the command line (with
// an optional profile and "name=value;..." overrides), prints what the options give, then parses
// each test parameter line read from standard input.
//   mono EasyTestExample.exe config.xml [profile] [overrides] < parameters.txt
class Program {
    static int Main(string[] args) {
        if(args.Length == 0) {
            Console.WriteLine("usage: EasyTestExample config.xml [profile] [overrides] < parameters");
            return 1;
        }
        Options options;
        using(FileStream stream = File.OpenRead(args[0]))
            options = Options.LoadOptions(stream, args.Length > 1 ? args[1] : null, args.Length > 2 ? args[2] : null);
        Console.WriteLine("Profile: {0}, DefaultTimeout: {1}, ScriptsPath: {2}", options.ProfileName, options.DefaultTimeout, options.ScriptsPath);
        foreach(TestApplication app in options.Applications)
            Console.WriteLine("Application {0}: FileName = {1}, Adapter = {2}", app.Name, app.FindParamValue("filename"), app.AdapterFileName);
        foreach(TestDatabase db in options.TestDatabases)
            Console.WriteLine("Database {0}: Server = {1}, Type = {2}", db.DBName, db.Server, db.Type);
        string line;
        while((line = Console.In.ReadLine()) != null) {
            if(line.Trim().Length == 0) continue;
            try {
                Parameter parameter = new Parameter(" " + line.Trim(), new PositionInScript(1));
                Console.WriteLine("Parameter {0}{1} {2} [{3}]", parameter.Name, parameter.IsArray ? "[" + parameter.Index + "]" : "",
                    parameter.IsEqual ? "=" : "!=", string.Join("|", parameter.ParseValue()));
            } catch(ParserException e) {
                Console.WriteLine(e.Message);
            }
        }
        return 0;
    }
}
