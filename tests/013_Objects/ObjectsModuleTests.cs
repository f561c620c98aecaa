using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Objects;
using Xunit;

namespace Tests.Framework.Objects {
    public class ObjectsModuleTests {
        static XafApplication SetUp(ModuleBase module) {
            XafApplication application = new XafApplication();
            application.Modules.Add(module);
            application.Setup();
            return application;
        }

        [Fact]
        public void HandsItsBusinessClassAssemblyToTheApplication() {
            Assembly assembly = typeof(ObjectsModuleTests).Assembly;
            XafApplication application = SetUp(new BusinessClassLibraryCustomizationModule(assembly));
            Assert.Equal(new[] { assembly }, application.BusinessClassAssemblies);
            Assert.Empty(application.EditorDescriptors);
        }

        [Fact]
        public void HandsNoAssemblyWhenGivenNone() {
            Assert.Empty(SetUp(new BusinessClassLibraryCustomizationModule()).BusinessClassAssemblies);
        }
    }
}
