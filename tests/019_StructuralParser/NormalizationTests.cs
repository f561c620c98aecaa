using System.Collections.Generic;
using DevExpress.SolriNex.StructuralParser;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization;
using Xunit;
using static Tests.Analysis.StructuralParser.Model;

namespace Tests.Analysis.StructuralParser {
    [Collection("Analysis")]
    public class NormalizationTests {
        class OneRule : NormalizationRulesProvider {
            readonly INormalizationRule _Rule;
            public OneRule(INormalizationRule rule) { _Rule = rule; }
            public override IEnumerable<INormalizationRule> Get() { yield return _Rule; }
        }
        static string Normalize(Method method, NormalizationRulesProvider rules, INormalizationResolverProvider resolver) {
            return Print(new SourceTreeNormalizer(rules, resolver).Normalize(method));
        }
        static string Apply(INormalizationRule rule, Method method) {
            return Normalize(method, new OneRule(rule), new CachingNormalizationResolverProvider());
        }
        /// <summary>
        /// M(price, count) { var total; var sum = price + count; var unused = 1; total = sum + rate; Send(total); return total; }
        /// </summary>
        static Method Total() {
            Method method = Method("M", new[] { "price", "count" }, new Variable("total", Int()),
                new InitializedVariable("sum", Int(), Add(Ref("price"), Ref("count"))), new InitializedVariable("unused", Int(), Value(1)),
                new Assignment(Ref("total"), Add(Ref("sum"), Ref("rate"))), Call("Send", Ref("total")), new Return(Ref("total")));
            LoadClass(method);
            return method;
        }

        [Fact]
        public void DefaultRulesQualifyMoveInlineRemoveAndRename() {
            Assert.Equal("(param0, param1) { Send(((param0 + param1) + this.rate)); return ((param0 + param1) + this.rate); }",
                Normalize(Total(), new DefaultNormalizationRulesProvider(), new CachingNormalizationResolverProvider()));
        }
        [Fact]
        public void BlockRulesLeaveMembersUnqualified() {
            Assert.Equal("(param0, param1) { Send(((param0 + param1) + rate)); return ((param0 + param1) + rate); }",
                Normalize(Total(), new BlockNormalizationRulesProvider(), new BlockNormalizationResolverProvider()));
        }
        [Fact]
        public void ConsolidationRulesQualifyAndRenameLocalsOnly() {
            Assert.Equal("(price, count) { var local0; var local1 = (price + count); var local2 = 1; local0 = (local1 + this.rate); Send(local0); return local0; }",
                Normalize(Total(), new ConsolidationNormalizationRulesProvider(), new CachingNormalizationResolverProvider()));
        }

        [Fact]
        public void SortLocalsOrdersDeclarationsByFirstUse() {
            Method method = Method("M", new string[0], new Variable("a", Int()), new Variable("b", Int()), new Variable("c", Int()),
                new Assignment(Ref("b"), Value(1)), new Assignment(Ref("a"), Value(2)));
            LoadClass(method);
            Assert.Equal("() { var b; var a; var c; b = 1; a = 2; }", Apply(new SortLocalsNormalizationRule(), method));
        }
        [Fact]
        public void MoveInitializationTakesTheFirstAssignmentInTheSameBlock() {
            Method method = Method("M", new string[0], new Variable("a", Int()), new Variable("b", Int()), Call("Send", Value(1)),
                new Assignment(Ref("a"), Value(2)), Call("Send", Ref("a")), new Assignment(Ref("b"), Add(Ref("b"), Value(1))));
            LoadClass(method);
            // b's first assignment reads b, so it stays apart.
            Assert.Equal("() { var b; Send(1); var a = 2; Send(a); b = (b + 1); }", Apply(new MoveInitizationToDeclarationNormalizationRule(), method));
        }
        [Fact]
        public void RemoveUnusedLocalsKeepsInitializersWithSideEffects() {
            MethodCallExpression make = new MethodCallExpression(new MethodReferenceExpression("Make"));
            Method method = Method("M", new string[0], new InitializedVariable("a", Int(), Value(1)), new InitializedVariable("b", Int(), make),
                new InitializedVariable("c", Int(), Value(2)), Call("Send", Ref("c")));
            LoadClass(method);
            Assert.Equal("() { var b = Make(); var c = 2; Send(c); }", Apply(new RemoveUnusedLocalsNormalizationRule(), method));
        }
        [Fact]
        public void SortParametersOrdersParametersByFirstUse() {
            Method method = Method("M", new[] { "a", "b", "c" }, Call("Send", Ref("b")), Call("Send", Ref("a")));
            LoadClass(method);
            Assert.Equal("(b, a, c) { Send(b); Send(a); }", Apply(new SortParametersNormalizationRule(), method));
        }
        [Fact]
        public void RenamingSkipsNamesOfMembers() {
            Method method = Method("M", new string[0], new InitializedVariable("x", Int(), Value(1)), Call("Send", Ref("x")));
            LoadClass(method, new Field("local0", Int()));
            Assert.Equal("() { var local1 = 1; Send(local1); }", Apply(new RenameLocalsNormalizationRule(), method));
        }

        [Fact]
        public void InliningStopsAtALaterAssignmentToWhatTheInitializerReads() {
            Method method = Method("M", new[] { "a" }, new InitializedVariable("t", Int(), Ref("a")), Call("Send", Ref("t")),
                new Assignment(Ref("a"), Value(5)), Call("Send", Ref("t")));
            LoadClass(method);
            Assert.Equal("(a) { var t = a; Send(a); a = 5; Send(t); }", Apply(new InlineTempsNormalizationRule(), method));
        }
        [Fact]
        public void InliningStopsAtAnIncrementOfTheLocal() {
            Method method = Method("M", new string[0], new InitializedVariable("t", Int(), Value(1)), Call("Send", Ref("t")),
                Increment("t"), Call("Send", Ref("t")));
            LoadClass(method);
            Assert.Equal("() { var t = 1; Send(1); t++; Send(t); }", Apply(new InlineTempsNormalizationRule(), method));
        }
        [Fact]
        public void ALocalThatShadowsAParameterBecomesAnAssignmentOrGoes() {
            Method initialized = Method("M", new[] { "a" }, new InitializedVariable("a", Int(), Value(1)), Call("Send", Ref("a")));
            Method plain = Method("N", new[] { "a" }, new Variable("a", Int()), Call("Send", Ref("a")));
            LoadClass(initialized, plain);
            Assert.Equal("(a) { a = 1; Send(a); }", Apply(new CleanVariablesNormalizationRule(), initialized));
            Assert.Equal("(a) { Send(a); }", Apply(new CleanVariablesNormalizationRule(), plain));
        }
    }
}
