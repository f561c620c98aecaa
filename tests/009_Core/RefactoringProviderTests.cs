using System.Drawing;
using DevExpress.SolriNex.Core;
using DevExpress.ZenmeRix.Platform;
using Xunit;

namespace Tests.Analysis.Core {
    public class RefactoringProviderTests {
        class Provider : RefactoringProviderBase {
            public bool Available;
            public int Executed;
            public override RefactoringAvailability GetAvailability() { return Available ? RefactoringAvailability.Available : RefactoringAvailability.NotAvailable; }
            public override void Execute() { Executed++; }
            public override void Cancel() { }
            public override void ShowRefactoringPreview(Rectangle menuRect) { }
            public override void ShowRefactoringPreview(Rectangle menuRect, out Rectangle[] previewRectangles, out HintSurface hintLegend) {
                previewRectangles = null;
                hintLegend = null;
            }
            public override void HideRefactoringPreview(Rectangle menuRect) { }
        }

        [Fact]
        public void AnActiveProviderIsAskedForItsAvailabilityAndApplied() {
            Provider provider = new Provider();
            provider.Activate();
            Assert.Contains(provider, SolriNex.Refactoring.Providers);
            Assert.False(provider.IsAvailable);
            provider.Available = true;
            Assert.True(provider.IsAvailable);
            Assert.Equal(ExclusiveAvailabilityBehavior.ApplyProvider, provider.GetExclusiveAvailabilityBehavior());
#pragma warning disable 618
            provider.ExecuteRefactoring();
#pragma warning restore 618
            Assert.Equal(1, provider.Executed);
            provider.Deactivate();
            Assert.DoesNotContain(provider, SolriNex.Refactoring.Providers);
        }
        [Fact]
        public void ANestedProviderIsNeverRegistered() {
            Provider provider = new Provider { IsNestedProvider = true };
            provider.Activate();
            Assert.DoesNotContain(provider, SolriNex.Refactoring.Providers);
        }
    }
}
