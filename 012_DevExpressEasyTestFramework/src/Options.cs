/*
 * Models the test configuration read from XML: Options holds aliases, applications, test
 * databases, timeouts and the scripts path, and XmlSerializer maps it to and from XML. LoadOptions
 * gives the raw stream to AliasesComposer.ComposeAliases. That method deserializes it once, keeps
 * the aliases that fit the chosen profile, applies overrides, resolves %...% references,
 * substitutes aliases into each other, serializes the result again and then replaces "[Name]"
 * tokens across the whole XML text. LoadOptions then deserializes that rewritten stream as the
 * final Options. Applications and databases keep XML attributes that no property maps in
 * AdditionalAttributes, and read them later by name through FindParamValue. The list classes pair
 * an ordered list with a Hashtable keyed by name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Collections;
using DevExpress.EasyTest.Framework.Commands;
using System.Text.RegularExpressions;

namespace DevExpress.EasyTest.Framework {
    /// <summary>
    /// Exception for test failures that can carry the script position where the failure happened;
    /// the protected constructor supports runtime deserialization.
    /// </summary>
    [Serializable]
    public class TestException : ParserException {
        protected TestException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        public TestException(string errorMessage) : base(errorMessage) { }
        public TestException(string errorMessage, PositionInScript startPosition) : base(errorMessage, startPosition) { }
    }

    /// <summary>
    /// Assembly-level attribute whose only content is the Type passed to it, exposed through
    /// AdapterType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
    public class AdapterAttribute : Attribute {
        public Type AdapterType;
        public AdapterAttribute(Type adapterType) {
            AdapterType = adapterType;
        }
    }

    /// <summary>
    /// User ID and password pair written as XML attributes; the parameterless constructor is what
    /// XmlSerializer uses when it reads the element.
    /// </summary>
    [Serializable]
    public class TestLogin {
        private string userID;
        private string password;
        public TestLogin(string userID, string password) {
            this.userID = userID;
            this.password = password;
        }

        public TestLogin() { }
        [XmlAttribute]
        public string UserID {
            get { return userID; }
            set { userID = value; }
        }
        [XmlAttribute]
        public string Password {
            get { return password; }
            set { password = value; }
        }
    }

    /// <summary>
    /// Describes one database used by tests; the type field holds the full name of an operation
    /// class, and any extra XML attributes on the element end up in AdditionalAttributes.
    /// </summary>
    [Serializable]
    public class TestDatabase {
        private string dbName;
        private string backupFileName;
        private string type;
        private string dbSourceLocation;
        private string server;
        private string profileName;
        private string connectionString;
        private TestLogin login;
        private StringDictionary attributes;
        private XmlAttribute[] additionalAttributes;
        public TestDatabase() { }
        /// <summary>
        /// Only the connection string, name and type name are set here; server, backup file, login,
        /// source location and profile stay null.
        /// </summary>
        public TestDatabase(string connectionString, string dbName, Type type) {
            this.connectionString = connectionString;
            this.type = type.FullName;
            this.dbName = dbName;
        }
        /// <summary>
        /// Server-based form: the type defaults to the full name of MSSQLDatabasesOperation, and
        /// source location and profile are left null.
        /// </summary>
        public TestDatabase(string server, string dbname, string backupfilename, TestLogin login) : this(server, dbname, backupfilename, login, null, null, typeof(MSSQLDatabasesOperation).FullName) { }
        /// <summary>
        /// File-based form: server and login are null and the type defaults to the full name of
        /// AccessDatabasesOperation.
        /// </summary>
        public TestDatabase(string dbSourceLocation, string dbname, string backupfilename) : this(null, dbname, backupfilename, null, dbSourceLocation, null, typeof(AccessDatabasesOperation).FullName) { }

        public TestDatabase(string server, string dbname, string backupfilename, TestLogin login, string dbSourceLocation, string profileName, string type) {
            this.dbName = dbname;
            this.backupFileName = backupfilename;
            this.type = type;
            this.dbSourceLocation = dbSourceLocation;
            this.server = server;
            this.login = login;
            this.profileName = profileName;
        }

        [XmlAttribute]
        public string DBName {
            get { return dbName; }
            set { dbName = value; }
        }
        [XmlAttribute]
        public string Backupfilename {
            get { return backupFileName; }
            set { backupFileName = value; }
        }
        [XmlAttribute]
        public string Type {
            // Reads go through the virtual GetDataBaseUtilType, so a subclass can report a fixed
            // type even though the setter still stores whatever the XML supplied.
            get {
                return GetDataBaseUtilType();
            }
            set { type = value; }
        }
        protected virtual string GetDataBaseUtilType() {
            return type;
        }
        [XmlAttribute]
        public string DBSourceLocation {
            get { return dbSourceLocation; }
            set { dbSourceLocation = value; }
        }

        public TestLogin Login {
            get { return login; }
            set { login = value; }
        }
        [XmlAttribute]
        public string Server {
            get { return server; }
            set { server = value; }
        }
        [XmlAttribute]
        public string ProfileName {
            get { return profileName; }
            set { profileName = value; }
        }
        [XmlAttribute]
        public string ConnectionString {
            get { return connectionString; }
            set { connectionString = value; }
        }
        /// <summary>
        /// XmlAnyAttribute makes the serializer put every attribute of the element that no property
        /// maps into this array; FindParamValue turns it into a lookup table.
        /// </summary>
        [XmlAnyAttribute]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public XmlAttribute[] AdditionalAttributes {
            get { return additionalAttributes; }
            set { additionalAttributes = value; }
        }

        /// <summary>
        /// Writes into the same StringDictionary that FindParamValue reads; the dictionary must
        /// already exist when this is called.
        /// </summary>
        public void AddParam(string name, string value) {
            attributes[name] = value;
        }

        /// <summary>
        /// Calls FindParamValue first so the table gets built, then throws EasyTestException when
        /// the key is absent, so a missing parameter is told apart from one present with a null
        /// value.
        /// </summary>
        public string GetParamValue(string name) {
            name.ToLower();
            string result = FindParamValue(name);
            if(!attributes.ContainsKey(name)) {
                throw new EasyTestException(string.Format("Cannot retrieve the '{0}' attribute's value for the '{1}' TestDatabase", name, DBName));
            }
            return result;
        }

        /// <summary>
        /// Builds the table lazily on the first call from AdditionalAttributes, with lowercased
        /// names; StringDictionary compares keys without regard to case anyway. Example: XML
        /// Port="1433" gives FindParamValue("PORT") == "1433". Once built, the table is not
        /// rebuilt, and a missing name or a missing table yields null.
        /// </summary>
        public string FindParamValue(string name) {
            if(attributes == null && additionalAttributes != null) {
                attributes = new StringDictionary();
                foreach(XmlAttribute attribute in additionalAttributes)
                    attributes[attribute.Name.ToLower()] = attribute.Value;
            }
            if(attributes != null)
                return attributes[name];

            return null;
        }
    }

    /// <summary>
    /// Always reports the MSSQLDatabasesOperation type name, whatever Type was set to from XML.
    /// </summary>
    public class TestMSSQLDatabase : TestDatabase {
        protected override string GetDataBaseUtilType() {
            return typeof(MSSQLDatabasesOperation).FullName;
        }
    }

    /// <summary>
    /// Always reports the AccessDatabasesOperation type name, whatever Type was set to from XML.
    /// </summary>
    public class TestAccessDatabase : TestDatabase {
        protected override string GetDataBaseUtilType() {
            return typeof(AccessDatabasesOperation).FullName;
        }
    }

    /// <summary>
    /// Ordered database list plus a Hashtable for lookup by DBName; XmlInclude lets the serializer
    /// read and write the two subclasses.
    /// </summary>
    [XmlInclude(typeof(TestDatabase))]
    [XmlInclude(typeof(TestAccessDatabase))]
    [XmlInclude(typeof(TestMSSQLDatabase))]
    public class TestDatabaseList : System.Collections.CollectionBase {
        [XmlArrayItem(typeof(TestAccessDatabase))]
        [XmlArrayItem(typeof(TestDatabase))]
        [XmlArrayItem(typeof(TestMSSQLDatabase))]
        Hashtable hash = new Hashtable();

        public TestDatabase this[int index] {
            get {
                return (TestDatabase)List[index];
            }
        }
        /// <summary>
        /// Hashtable returns null for an unknown key, which is turned here into an exception naming
        /// the database; the match is exact and case-sensitive.
        /// </summary>
        public TestDatabase this[string dbName] {
            get {
                TestDatabase result = (TestDatabase)hash[dbName];
                if(result == null)
                    throw new Exception(string.Format("The database '{0}' not defined within configuration file", dbName));
                return result;
            }
        }
        /// <summary>
        /// The name table is filled before the list, so a duplicate or null DBName makes
        /// Hashtable.Add throw and the list is left unchanged.
        /// </summary>
        public void Add(TestDatabase testDatabase) {
            hash.Add(testDatabase.DBName, testDatabase);
            List.Add(testDatabase);
        }
    }

    /// <summary>
    /// A login that also names the database it belongs to.
    /// </summary>
    [Serializable]
    public class ApplicationLogin : TestLogin {
        string databaseName;

        public string DatabaseName {
            get { return databaseName; }
            set { databaseName = value; }
        }
    }

    /// <summary>
    /// One application under test: a name, an adapter file, an ignore flag, and free-form
    /// parameters held as extra XML attributes or set by the constructors.
    /// </summary>
    [Serializable]
    public class TestApplication {
        /// <summary>
        /// Shared instance returned by Empty, built with an empty name and an empty LogFileName.
        /// </summary>
        static TestApplication empty = new TestApplication("", "");

        private string name;
        private string adapterFileName;
        private bool ignored;
        private StringDictionary attributes;
        private XmlAttribute[] additionalAttributes;
        [XmlAttribute]
        public string Name {
            get { return name; }
            set { name = value; }
        }
        [XmlAttribute]
        public string AdapterFileName {
            get { return adapterFileName; }
            set { adapterFileName = value; }
        }
        [XmlAttribute]
        public bool Ignored {
            get { return ignored; }
            set { ignored = value; }
        }
        public TestApplication() { }
        /// <summary>
        /// Stores the same file under both FileName and PhysicalPath, and the same text under both
        /// Arguments and Url, so callers can read whichever key fits their kind of application.
        /// </summary>
        public TestApplication(string appName, string fileName, string agrumentsOrUrl, string adapterFileName)
            : this() {
            Name = appName;
            attributes = new StringDictionary();
            attributes["FileName"] = fileName;
            attributes["PhysicalPath"] = fileName;
            attributes["Arguments"] = agrumentsOrUrl;
            attributes["Url"] = agrumentsOrUrl;
            AdapterFileName = adapterFileName;
        }
        /// <summary>
        /// Creates the parameter table with LogFileName as its only entry.
        /// </summary>
        public TestApplication(string appName, string logFileName)
            : this() {
            Name = appName;
            attributes = new StringDictionary();
            attributes["LogFileName"] = logFileName;
        }

        [XmlAnyAttribute]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public XmlAttribute[] AdditionalAttributes {
            get { return additionalAttributes; }
            set { additionalAttributes = value; }
        }

        public void AddParam(string name, string value) {
            attributes[name] = value;
        }

        /// <summary>
        /// Calls FindParamValue first so the table is built, then throws EasyTestException naming
        /// the application when the key is absent.
        /// </summary>
        public string GetParamValue(string name) {
            name.ToLower();
            string result = FindParamValue(name);
            if(!attributes.ContainsKey(name)) {
                throw new EasyTestException(string.Format("Cannot retrieve the '{0}' attribute's value for the '{1}' application", name, Name));
            }
            return result;
        }

        /// <summary>
        /// When one of the parameterized constructors ran, the table already exists, so
        /// AdditionalAttributes is never read; otherwise it is built once from the XML attributes,
        /// with lowercased names.
        /// </summary>
        public string FindParamValue(string name) {
            if(attributes == null && additionalAttributes != null) {
                attributes = new StringDictionary();
                foreach(XmlAttribute attribute in additionalAttributes)
                    attributes[attribute.Name.ToLower()] = attribute.Value;
            }
            if(attributes != null)
                return attributes[name];

            return null;
        }
        public static TestApplication Empty {
            get { return empty; }
        }
    }

    /// <summary>
    /// Ordered application list plus a Hashtable keyed by Name; the string indexer throws when the
    /// name is unknown.
    /// </summary>
    public class TestApplicationList : System.Collections.CollectionBase {
        Hashtable hash = new Hashtable();

        public TestApplication this[int index] {
            get {
                return (TestApplication)List[index];
            }
        }
        public TestApplication this[string appName] {
            get {
                TestApplication result = (TestApplication)hash[appName];
                if(result == null)
                    throw new Exception(string.Format("Application '{0}' not defined within configuration file", appName));
                return result;
            }
        }
        /// <summary>
        /// A duplicate or null Name makes Hashtable.Add throw before the application is appended to
        /// the list.
        /// </summary>
        public void Add(TestApplication app) {
            hash.Add(app.Name, app);
            List.Add(app);
        }
    }

    /// <summary>
    /// A named text value that can be tied to a profile; RemoveAliases treats a null ProfileName as
    /// a default that any profile may use.
    /// </summary>
    public class TestAlias {
        private string name;
        private string aliasValue;
        private string profileName;

        [XmlAttribute]
        public string Name {
            get { return name; }
            set { name = value; }
        }
        [XmlAttribute]
        public string Value {
            get { return aliasValue; }
            set { aliasValue = value; }
        }
        [XmlAttribute]
        public string ProfileName {
            get { return profileName; }
            set { profileName = value; }
        }

        public override string ToString() {
            return string.Format("Name: {0}, Value: {1}, ProfileName: {2}", Name, Value, ProfileName);
        }
    }

    /// <summary>
    /// Typed list of ProfileValue items with index access only, and no lookup by name.
    /// </summary>
    public class ProfileValues : System.Collections.CollectionBase {
        public void Add(ProfileValue item) {
            InnerList.Add(item);
        }
        public ProfileValue this[int item] {
            get {
                return (ProfileValue)InnerList[item];
            }
        }
    }

    /// <summary>
    /// A profile name paired with a value.
    /// </summary>
    public class ProfileValue {
        private string profileName;
        private string aliasValue;

        [XmlAttribute]
        public string ProfileName {
            get { return profileName; }
            set { profileName = value; }
        }
        [XmlAttribute]
        public string Value {
            get { return aliasValue; }
            set { aliasValue = value; }
        }
    }

    /// <summary>
    /// Alias list whose hash key is Name followed directly by ProfileName. A null profile adds
    /// nothing to the key, so "UrlDev" with no profile and "Url" with profile "Dev" share one key,
    /// and the second Add throws.
    /// </summary>
    public class TestAliasList : System.Collections.CollectionBase {
        Hashtable hash = new Hashtable();

        public void SetProfile(string profileName) {

        }

        public TestAlias this[int index] {
            get {
                return (TestAlias)InnerList[index];
            }
        }

        /// <summary>
        /// Looks up the same concatenated key used by Add and returns null when no entry exists.
        /// </summary>
        public TestAlias FindAlias(string aliasName, string profileName) {
            TestAlias testAlias = (TestAlias)hash[aliasName + profileName];
            return testAlias;
        }

        public void Add(TestAlias alias) {
            hash.Add(alias.Name + alias.ProfileName, alias);
            InnerList.Add(alias);
        }
    }


    public class Options {
        private string scriptsPath;
        int defaultTimeout;
        int waitForInputIdle;
        private string profileName;
        private string overrides;

        /// <summary>
        /// FileMode.Create replaces any existing file, and the whole object graph, aliases,
        /// applications and databases included, is written as XML.
        /// </summary>
        public void Save(string fileName) {
            FileStream stream = new FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            XmlSerializer serializer = new XmlSerializer(typeof(Options));
            serializer.Serialize(stream, this);
        }

        /// <summary>
        /// Each alias is written as an &lt;Alias&gt; element inside the Aliases array.
        /// </summary>
        [XmlArrayItem("Alias")]
        public TestAliasList Aliases = new TestAliasList();

        [XmlArrayItem("Application")]
        public TestApplicationList Applications = new TestApplicationList();

        /// <summary>
        /// The element name decides the concrete class that is built: for example an
        /// &lt;MSSQLDatabase&gt; element becomes a TestMSSQLDatabase, whose Type then reports the
        /// MSSQL operation name.
        /// </summary>
        [XmlArrayItem("TestDatabase", typeof(TestDatabase))]
        [XmlArrayItem("AccessDatabase", typeof(TestAccessDatabase))]
        [XmlArrayItem("MSSQLDatabase", typeof(TestMSSQLDatabase))]
        [XmlArrayItem("Database")]
        public TestDatabaseList TestDatabases = new TestDatabaseList();
        /// <summary>
        /// DefaultTimeout is 10 unless the XML sets the attribute.
        /// </summary>
        public Options() {
            DefaultTimeout = 10;
        }
        /// <summary>
        /// The stream is deserialized twice: once inside ComposeAliases to gather aliases, and once
        /// here after every alias has been substituted into the text. ProfileName and Overrides are
        /// XmlIgnore and have no setters, so they are assigned here after deserialization.
        /// </summary>
        public static Options LoadOptions(Stream optionsStream, string profileName, string overrides) {
            
            AliasesComposer aliasesComposer = new AliasesComposer(profileName, overrides);
            Stream composedStream = aliasesComposer.ComposeAliases(optionsStream);

            XmlSerializer serializer = new XmlSerializer(typeof(Options));
            Options result = (Options)serializer.Deserialize(composedStream);
            result.profileName = profileName;
            result.overrides = overrides;
            return result;
        }
        [XmlAttribute]
        public int DefaultTimeout {
            set { defaultTimeout = value; }
            get { return defaultTimeout; }
        }
        [XmlAttribute]
        public int WaitForInputIdle {
            set { waitForInputIdle = value; }
            get { return waitForInputIdle; }
        }
        [XmlAttribute]
        public string ScriptsPath {
            get { return scriptsPath; }
            set { scriptsPath = value; }
        }
        [XmlIgnore]
        public string Overrides {
            get { return overrides; }
        }
        [XmlIgnore]
        public string ProfileName {
            get { return profileName; }
        }
    }

    /// <summary>
    /// Resolves aliases for one profile and writes them into the configuration XML; the overrides
    /// text is parsed into a name-to-value table when the object is built.
    /// </summary>
    public class AliasesComposer {
        /// <summary>
        /// Stays null when the two-argument constructor is used; on such an instance only
        /// ComposeAliases works, and it builds a second composer that has the list.
        /// </summary>
        TestAliasList aliases;

        Dictionary<string, string> aliasesOverrides;
        string overrides;
        public string profileName;

        public AliasesComposer(TestAliasList aliases, string profileName, string overrides) {
            this.aliases = aliases;
            this.profileName = profileName;
            this.overrides = overrides;
            this.aliasesOverrides = new Dictionary<string, string>();
            // Overrides use the form "name=value;name=value". Empty entries are skipped. A pair
            // without '=' throws IndexOutOfRange, a repeated name throws on Add, and text after a
            // second '=' stays part of the value.
            if(overrides != null) {
                foreach(string pair in overrides.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
                    string[] parts = pair.Split(new char[] { '=' }, 2);
                    this.aliasesOverrides.Add(parts[0], parts[1]);
                }
            }
        }

        public AliasesComposer(string profileName, string overrides)
            : this(null, profileName, overrides) { 
        }

        /// <summary>
        /// Can be overridden to supply values from somewhere other than the registry. Any exception
        /// thrown here, for example from ToString on a missing value, is caught by ComposeAliases,
        /// which then falls back to expanding environment variables.
        /// </summary>
        protected virtual string GetRegistryValue(string keyPath, string valueName) {
            return RegistryKeyHelper.GetRegistryKey(keyPath).GetValue(valueName).ToString();
        }

        /// <summary>
        /// Replaces every "[Name]" in the text with the alias value. Ampersands, angle brackets and
        /// quotes are escaped so a value can sit inside XML text or an attribute. Requires aliases to be set, so it
        /// runs only on an instance built with a list.
        /// </summary>
        public Stream ReplaceAliases(Stream stream) {
            // Rewinds first, because ComposeAliases hands over a stream it has just written, which
            // is positioned at its end.
            stream.Position = 0;
            StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            string result = reader.ReadToEnd();

            // Filters the list by profile again; on a list that ComposeAliases has already
            // filtered, this pass removes nothing more.
            RemoveAliases(aliases, profileName);

            foreach(TestAlias alias in aliases) {

                // The ampersand is escaped first so that the entities added by the later
                // replacements are not escaped a second time; matching of "[Name]" is
                // case-sensitive.
                result = result.Replace("[" + alias.Name + "]", alias.Value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;"));
            }
            MemoryStream resultStream = new MemoryStream();
            // The output uses the encoding the reader actually used, and the stream is rewound so
            // the caller can deserialize it from the start.
            StreamWriter writer = new StreamWriter(resultStream, reader.CurrentEncoding);
            writer.Write(result);
            writer.Flush();
            resultStream.Position = 0;
            return resultStream;
        }

        /// <summary>
        /// Keeps the profile's own aliases plus the unprofiled ones it does not redefine. Example
        /// with profile "Dev" and entries A(null)=1, A(Dev)=2, B(null)=3, C(Test)=4: A(Dev) and
        /// B(null) stay. With a null profile only A(null) and B(null) stay. Profile names are
        /// compared case-sensitively.
        /// </summary>
        private void RemoveAliases(TestAliasList aliases, string profileName) {
            if(profileName != null) {
                List<TestAlias> filteredAliases = new List<TestAlias>(aliases.Count);
                List<string> aliasNames = new List<string>();
                foreach(TestAlias testAlias in aliases) {
                    if(testAlias.ProfileName == profileName) {
                        aliasNames.Add(testAlias.Name);
                        filteredAliases.Add(testAlias);
                    }
                }

                foreach(TestAlias testAlias in aliases) {
                    if(testAlias.ProfileName == null && aliasNames.IndexOf(testAlias.Name) == -1) {
                        filteredAliases.Add(testAlias);
                    }
                }

                // Walks backwards so that RemoveAt does not shift the indexes still to be visited.
                for(int i = (aliases.Count - 1); i >= 0; i--) {
                    if(filteredAliases.IndexOf(aliases[i]) == -1) {
                        aliases.RemoveAt(i);
                    }
                }
            }
            else {
                for(int i = (aliases.Count - 1); i >= 0; i--) {
                    if(aliases[i].ProfileName != null) {
                        aliases.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new stream holding the options XML with aliases resolved; the input stream is
        /// read from its current position.
        /// </summary>
        public Stream ComposeAliases(Stream optionsStream) {
            XmlSerializer serializer = new XmlSerializer(typeof(Options));
            Options result = (Options)serializer.Deserialize(optionsStream);
            TestAliasList aliasList = result.Aliases;

            RemoveAliases(aliasList, profileName);

            Match aliasMatch;
            string aliasName, path, keyName;
            foreach(TestAlias alias in aliasList) {
                // Overrides are applied before the %...% step, so an override value can itself
                // hold a registry or environment reference.
                if(aliasesOverrides.ContainsKey(alias.Name)) {
                    alias.Value = aliasesOverrides[alias.Name].ToString();
                }
                // Captures the text after the first '%' up to the next '%' or the end. Only the
                // first reference goes to the registry; the text before the last backslash is the
                // key path, and the rest is the value name.
                Regex regex = new Regex(@"(\%)(?<RegKey>[^\%]+)");
                aliasMatch = regex.Match(alias.Value);
                aliasName = aliasMatch.Groups["RegKey"].Value;
                if(aliasMatch.Success) {
                    try {
                        // Example: "%TEMP%\logs" captures "TEMP", which has no backslash, so
                        // Substring(0, -1) throws and the catch expands the value as environment
                        // variables instead.
                        path = aliasName.Substring(0, aliasName.LastIndexOf("\\"));
                        keyName = aliasName.Remove(0, aliasName.LastIndexOf("\\") + 1);
                        alias.Value = alias.Value.Replace("%" + aliasName + "%", GetRegistryValue(path, keyName));
                    }
                    catch {
                        alias.Value = Environment.ExpandEnvironmentVariables(alias.Value);
                    }
                }
            }

            // Makes one pass in list order: the current value of each alias is written over its
            // "[Name]" in every other alias, and an alias never substitutes into itself.
            foreach(TestAlias alias in aliasList) {
                foreach(TestAlias nestedAlias in aliasList) {
                    if(alias != nestedAlias) {
                        nestedAlias.Value = nestedAlias.Value.Replace("[" + alias.Name + "]", alias.Value);
                    }
                }
            }

            // Serializes the filtered and resolved options, then runs a text replacement across
            // the whole XML with a composer that holds this alias list; ReplaceAliases rewinds the
            // stream before reading it.
            MemoryStream resultStream = new MemoryStream();
            serializer.Serialize(resultStream, result);
            return new AliasesComposer(aliasList, profileName, overrides).ReplaceAliases(resultStream);
        }
    }
}
