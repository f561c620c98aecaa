using DevExpress.SolriNex.StructuralParser;
using Xunit;
using static Tests.Analysis.StructuralParser.Model;

namespace Tests.Analysis.StructuralParser {
    public class StatementNodeTests {
        [Fact]
        public void StatementNodesCloneAsTheirOwnKindWithCopiesOfTheirChildren() {
            UnsafeStatement unsafeBlock = new UnsafeStatement();
            Unchecked uncheckedBlock = new Unchecked();
            RemoveHandler handler = new RemoveHandler(Ref("Clicked"), Ref("OnClick"));
            unsafeBlock.AddNode(uncheckedBlock);
            uncheckedBlock.AddNode(handler);
            UnsafeStatement clone = (UnsafeStatement)unsafeBlock.Clone();
            Unchecked uncheckedClone = (Unchecked)clone.Nodes[0];
            RemoveHandler handlerClone = (RemoveHandler)uncheckedClone.Nodes[0];
            Assert.NotSame(handler, handlerClone);
            Assert.Equal("Clicked", handlerClone.Expression.Name);
            Assert.Equal("OnClick", handlerClone.Address.Name);
            Assert.Equal(LanguageElementType.RemoveHandler, handlerClone.ElementType);
            Assert.Equal(3, clone.MaintenanceComplexity);
            Assert.Equal("unsafe", clone.ToString());
        }
    }
}
