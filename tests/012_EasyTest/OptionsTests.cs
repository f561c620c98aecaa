using System;
using System.IO;
using System.Text;
using DevExpress.EasyTest.Framework;
using Xunit;

namespace Tests.EasyTest {
    public class OptionsTests {
        static Options Load(string xml, string profile = null, string overrides = null) {
            return Options.LoadOptions(new MemoryStream(Encoding.UTF8.GetBytes(xml)), profile, overrides);
        }

        const string Config = @"<?xml version='1.0' encoding='utf-8'?>
<Options DefaultTimeout='5' ScriptsPath='scripts'>
  <Aliases>
    <Alias Name='Bin' Value='/opt/bin' />
    <Alias Name='Bin' Value='/srv/bin' ProfileName='Server' />
    <Alias Name='Port' Value='80' />
    <Alias Name='Url' Value='http://localhost:[Port]/?a=1&amp;b=2' />
  </Aliases>
  <Applications>
    <Application Name='Win' FileName='[Bin]/Win.exe' AdapterFileName='WinAdapter.dll' />
    <Application Name='Web' Url='[Url]' AdapterFileName='WebAdapter.dll' Ignored='true' />
  </Applications>
  <TestDatabases>
    <MSSQLDatabase DBName='Main' Server='localhost' Type='Other' />
    <AccessDatabase DBName='Local' DBSourceLocation='[Bin]/db.mdb' />
  </TestDatabases>
</Options>";

        [Fact]
        public void LoadOptionsAppliesProfileAliasesAndOverrides() {
            Options options = Load(Config, "Server", "Port=8080");
            Assert.Equal("Server", options.ProfileName);
            Assert.Equal("Port=8080", options.Overrides);
            Assert.Equal(5, options.DefaultTimeout);
            Assert.Equal("scripts", options.ScriptsPath);
            Assert.Equal(2, options.Applications.Count);
            Assert.Equal("/srv/bin/Win.exe", options.Applications["Win"].GetParamValue("filename"));
            Assert.Equal("WinAdapter.dll", options.Applications[0].AdapterFileName);
            Assert.Equal("http://localhost:8080/?a=1&b=2", options.Applications["Web"].FindParamValue("url"));
            Assert.True(options.Applications["Web"].Ignored);
            Assert.Equal("DevExpress.EasyTest.Framework.Commands.MSSQLDatabasesOperation", options.TestDatabases["Main"].Type);
            Assert.Equal("DevExpress.EasyTest.Framework.Commands.AccessDatabasesOperation", options.TestDatabases["Local"].Type);
            Assert.Equal("/srv/bin/db.mdb", options.TestDatabases["Local"].DBSourceLocation);
        }

        [Fact]
        public void WithoutProfileOnlyProfilelessAliasesApply() {
            Options options = Load(Config);
            Assert.Equal("/opt/bin/Win.exe", options.Applications["Win"].FindParamValue("filename"));
            Assert.Equal(10, Load("<Options />").DefaultTimeout);
        }

        [Fact]
        public void DuplicateAliasIsRefused() {
            string xml = "<Options><Aliases><Alias Name='A' Value='1' /><Alias Name='A' Value='2' /></Aliases></Options>";
            Assert.Throws<InvalidOperationException>(() => Load(xml));
        }

        [Fact]
        public void PercentNameExpandsFromTheEnvironment() {
            Environment.SetEnvironmentVariable("EASYTEST_ROOT", "/data/root");
            string xml = "<Options><Aliases><Alias Name='Root' Value='%EASYTEST_ROOT%' /></Aliases>" +
                "<Applications><Application Name='App' FileName='[Root]/app' /></Applications></Options>";
            Assert.Equal("/data/root/app", Load(xml).Applications["App"].FindParamValue("filename"));
        }

        [Fact]
        public void LookupByNameFailsForUnknownNames() {
            Options options = Load(Config);
            Assert.Throws<Exception>(() => options.Applications["Nope"]);
            Assert.Throws<Exception>(() => options.TestDatabases["Nope"]);
            Assert.Throws<EasyTestException>(() => options.Applications["Win"].GetParamValue("missing"));
        }
    }

    public class ParameterTests {
        [Fact]
        public void ParsesEqualNotEqualIndexAndQuotedLists() {
            Parameter equal = new Parameter(" Caption = Hello world", null);
            Assert.Equal("Caption", equal.Name);
            Assert.True(equal.IsEqual);
            Assert.Equal("Hello world", equal.Value);

            Parameter notEqual = new Parameter(" Items[3] != 1, 'a, \\'b\\'', c", null);
            Assert.Equal("Items", notEqual.Name);
            Assert.True(notEqual.IsArray);
            Assert.Equal(3, notEqual.Index);
            Assert.False(notEqual.IsEqual);
            Assert.Equal(new[] { "1", "a, 'b'", "c" }, notEqual.ParseValue());

            Parameter quoted = new Parameter(" Text = 'x, y'", null);
            Assert.Equal("x, y", quoted.Value);
        }

        [Fact]
        public void InvalidLineRaisesParserExceptionWithPosition() {
            ParserException e = Assert.Throws<ParserException>(() => new Parameter("no delimiter", new PositionInScript(7)));
            Assert.Contains("line 7", e.Message);
        }

        [Fact]
        public void ListLookupByNameTakesTheFirstMatch() {
            ParameterList list = new ParameterList();
            list.Add(new Parameter("A", "1", true, null));
            list.Add(new Parameter("A", "2", true, null));
            Assert.Equal("1", list["A"].Value);
            Assert.Null(list["B"]);
        }
    }
}
