using System;
using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Objects;

// Does the application's part for the Objects module: sets up an application with the module,
// once given the business-class assembly named on the command line (this example's own when none
// is named) and once given none, and prints the business-class assemblies the application got.
//   mono ObjectsExample.exe [path/to/BusinessClasses.dll]
class Program {
    static int Main(string[] args) {
        Assembly businessClasses = args.Length > 0 ? Assembly.LoadFrom(args[0]) : typeof(Contact).Assembly;
        Show(new BusinessClassLibraryCustomizationModule(businessClasses));
        Show(new BusinessClassLibraryCustomizationModule());
        return 0;
    }
    static void Show(ModuleBase module) {
        XafApplication application = new XafApplication();
        application.Modules.Add(module);
        application.Setup();
        Console.WriteLine("Business-class assemblies: {0}", application.BusinessClassAssemblies.Count);
        foreach(Assembly assembly in application.BusinessClassAssemblies)
            foreach(Type type in assembly.GetExportedTypes())
                Console.WriteLine("  {0} from {1}", type.FullName, assembly.GetName().Name);
    }
}

// A business class this example hands to the module.
public class Contact {
    public string Name { get; set; }
}
