/*
 * Parses the parameter lines of a test script. A line such as " Name = value" or " Name != value"
 * becomes a Parameter. A name ending in "[n]" marks an array item, and ParseValue splits the value
 * into comma-separated items, where single-quoted items may contain commas and backslash escapes.
 * ParameterList keeps the parameters in order along with an optional main and extra parameter.
 * MainParameter splits a command line into the word after the command and the text inside its
 * parentheses.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Collections;
using System.Xml.Serialization;

namespace DevExpress.EasyTest.Framework {
    [Serializable]
    public class MainParameter {
        protected string paramValue;
        private string argument;
        /// <summary>
        /// Skips the first run of non-whitespace and one whitespace character, then takes text up
        /// to '(', '|' or a newline. Example: "Action Save(close)" gives "Save"; with no match the
        /// result is an empty string.
        /// </summary>
        protected string GetMethodParameter(string parameterStr) {
            Match match = new Regex(@"([^\s]+)\s(?<Parameter>[^\(|\n]+)").Match(parameterStr);
            return match.Groups["Parameter"].ToString().Trim();
        }
        /// <summary>
        /// Uses the first '(' and the last ')', so nested parentheses survive: "Save(a(b))" gives
        /// "a(b)" and "f()" gives an empty string. A missing parenthesis, or a ')' placed before
        /// '(', yields null.
        /// </summary>
        protected string GetMethodExtraParameter(string parameterStr) {
            int indexStart = parameterStr.IndexOf('(');
            int indexEnd = parameterStr.LastIndexOf(')');
            if(indexStart > -1 && indexEnd > indexStart)
                return parameterStr.Substring(indexStart + 1, (indexEnd - indexStart - 1));
            return null;
        }
        public MainParameter() { }
        public MainParameter(string paramValue) {
            this.paramValue = paramValue;
        }

        /// <summary>
        /// Both Value and Argument are derived from the first string by the two helpers above.
        /// </summary>
        public MainParameter(string paramValue, string argument)
        {
            this.paramValue = GetMethodParameter(paramValue);
            this.argument = GetMethodExtraParameter(paramValue);
        }

        public string Value {
            get { return paramValue; }
            set { paramValue = value; }
        }

        public string Argument
        {
            get { return argument; }
            set { argument = value; }
        }

    }

    /// <summary>
    /// Ordered list of script parameters; the optional main and extra parameters are stored beside
    /// the list, not in it.
    /// </summary>
    [Serializable]
    public class ParameterList : IEnumerable<Parameter> {
        private MainParameter mainParameter;
        private MainParameter extraParameter;
        public Parameter this[int index] {
            get { return ((Parameter)InnerList[index]); }
        }

        /// <summary>
        /// Returns the first parameter whose Name matches exactly and case-sensitively, or null.
        /// Array items lose their index from Name, so several items can share a name and only the
        /// first one is returned.
        /// </summary>
        public Parameter this[string name] {
            get {
                foreach(Parameter p in this) {
                    if(p.Name == name)
                        return p;
                }
                return null;
            }
        }

        public int IndexOf(Parameter param) { 
            return InnerList.IndexOf(param);
        }

        public MainParameter MainParameter {
            get { return mainParameter; }
            set { mainParameter = value; }
        }

        public MainParameter ExtraParameter
        {
            get { return extraParameter; }
            set { extraParameter = value; }
        }

        public void Add(Parameter parameter) {
            InnerList.Add(parameter);
        }
        public void Insert(int index, Parameter parameter) {
            InnerList.Insert(index, parameter);
        }

        public int Count {
            get { return InnerList.Count; }
        }

        public void Clear() {
            InnerList.Clear();
        }

        /// <summary>
        /// Produces one indented line per entry, for example "  MainParameter = Save\n  Row!=5\n".
        /// </summary>
        public override string ToString() {
            string result = "";
            if(MainParameter != null)
                result = "  MainParameter = " + MainParameter.Value + "\n";

            foreach(Parameter p in InnerList) {
                result = result + "  " + p.Name + (p.IsEqual ? "=" : "!=") + p.Value + "\n";
            }
            return result;
        }

        public IEnumerator<Parameter> GetEnumerator() {
            return InnerList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return InnerList.GetEnumerator();
        }

        List<Parameter> InnerList = new List<Parameter>();
    }

    /// <summary>
    /// One "name = value" or "name != value" line from a script, with an optional array index and a
    /// value that may be a quoted or comma-separated list.
    /// </summary>
    [Serializable]
    public class Parameter {
        private enum ParserState {
            WaitForValue,
            Value,
            QuotedValue,
            EndQuotedValue
        }

        private string name;
        private bool isEqual;
        private PositionInScript positionInScript;
        private bool isArray;
        private int index;

        protected string initParamValue;
        protected string paramValue;

        /// <summary>
        /// Needs whitespace before the name and on both sides of the operator. The name may not
        /// contain the characters of the delimiter pattern, which means '!', '=' or '|' for the
        /// pattern built by IsValid. So " Login = Sam" matches and "Login=Sam" does not.
        /// </summary>
        private static string RegExString(string delimiter) {
            return string.Format(@"\s(?<ParameterName>[^{0}]+)\s({0})\s(?<ParameterValue>[^\n]+)", delimiter);
        }

        public static bool IsValid(string line) {
            Match match = new Regex(RegExString(@"\!\=|\=")).Match(line);
            return match.Success;
        }

        /// <summary>
        /// Throws ParserException, carrying the given position, when the line does not fit the
        /// pattern.
        /// </summary>
        public Parameter(string Line, PositionInScript position) {
            positionInScript = position;
            Parse(Line);
        }

        /// <summary>
        /// Stores the value exactly as given, with no quote or list parsing and no index extraction
        /// from the name.
        /// </summary>
        public Parameter(string name, string paramValue, bool isEqual, PositionInScript position) {
            this.name = name;
            this.paramValue = paramValue;
            this.initParamValue = paramValue;
            this.isEqual = isEqual;
            positionInScript = position;
        }

        /// <summary>
        /// "Row[2]" becomes the name "Row" with index 2 and IsArray set. "Row[x]" and "Row[]" fail
        /// int.Parse, so the name is left unchanged and IsArray stays false.
        /// </summary>
        private void ExtractIndex() {
            int index = name.LastIndexOf('[');
            if(index != -1 && name[name.Length - 1] == ']') {
                try {
                    this.index = int.Parse(name.Substring(index + 1, name.Length - index - 2));
                    this.isArray = true;
                    name = name.Substring(0, index);
                } catch(Exception) {
                    this.isArray = false;
                }
            }
        }

        /// <summary>
        /// For a list with more than one item, Value keeps the whole text; a single item replaces
        /// it. Example: " P = 'a, b'" gives Value "a, b", while " P = 1, 2" keeps "1, 2".
        /// </summary>
        private void Parse(string line) {
            if(IsValid(line)) {
                Match match = new Regex(RegExString(@"\!\=|\=")).Match(line);
                name = match.Groups["ParameterName"].ToString().Trim();
                ExtractIndex();
                initParamValue = match.Groups["ParameterValue"].ToString().Trim();
                paramValue = initParamValue;
                string[] paramValues = ParseValue();
                if(paramValues.Length == 1)
                    paramValue = paramValues[0];
                // IsEqual comes from a second match that allows only '=' as the operator. In " A
                // != 5" the '=' follows '!' with no whitespace between them, so this match fails
                // and IsEqual is false.
                match = new Regex(RegExString(@"\=")).Match(line);
                isEqual = match.Success;
            } else {
                throw new ParserException("Invalid parameter string", positionInScript);
            }
        }

        /// <summary>
        /// Strips the outer quotes only when both ends are quotes and the text is longer than one
        /// character, then unescapes "\\" and "\'". Example: 'it\'s' becomes it's.
        /// </summary>
        string ExtractQuotedValue(string value) {
            string result = value;
            if(!String.IsNullOrEmpty(value)) {
                if(value.Length > 1 && value[0] == '\'' && value[value.Length - 1] == '\'') { //check quotes
                    result = value.Substring(1, value.Length - 2);
                }
                result = result.Replace(@"\\", @"\");
                result = result.Replace(@"\'", @"'");
            }
            return result;
        }

        public string Name {
            get { return name; }
        }

        public bool IsArray {
            get { return isArray; }
        }

        public int Index {
            get { return index; }
        }

        public PositionInScript PositionInScript {
            get { return positionInScript; }
        }

        /// <summary>
        /// Splits the value with a small state machine. Leading whitespace is skipped, and a comma
        /// seen while waiting for a value adds an empty item. A quote seen while waiting opens a
        /// quoted item, which ends at the first quote not escaped by a backslash. Examples: "100,
        /// 200, ms oFfice" gives three items, and "'aaa, \'dddd\' bbb , ccc'" gives the single item
        /// "aaa, 'dddd' bbb , ccc".
        /// </summary>
        public string[] ParseValue()
        {
            /*
             * Param1 != 100, 200, ms oFfice
             * Param1 = 'aaa, \'dddd\' bbb , ccc'
             */

            List<string> result = new List<string>();
            string buffer = "";
            bool slashed = false;
            // Turns the literal four-character sequence \r\n into a real line break; this assigns
            // Value, so the stored value is reset from initParamValue on every call.
            Value = initParamValue.Replace(@"\r\n", "\r\n");

            ParserState state = ParserState.WaitForValue;

            for(int i = 0; i < Value.Length; i++) {
                switch(state) {
                    case ParserState.WaitForValue:
                        switch(Value[i]) {
                            // A quote opens a quoted item only as the first non-blank character,
                            // so a quote inside a plain value is kept as an ordinary character.
                            case '\'':
                                state = ParserState.QuotedValue;
                                buffer += Value[i];
                                break;
                            case ',':
                                result.Add("");
                                break;
                            default:
                                if(!Char.IsWhiteSpace(Value[i])) { 
                                    state = ParserState.Value;
                                    buffer += Value[i]; 
                                }
                                break;
                        }
                        break;
                    case ParserState.Value:
                        switch(Value[i]) {
                            case ',':
                                state = ParserState.WaitForValue;
                                result.Add(buffer.Trim());
                                buffer = "";
                                break;
                            default:
                                buffer += Value[i];
                                break;
                        }
                        break;
                    case ParserState.QuotedValue:
                        switch(Value[i]) {
                            case '\'':
                                if(!slashed) {
                                    state = ParserState.EndQuotedValue;
                                }
                                buffer += Value[i];
                                slashed = false;
                                break;
                            case '\\':
                                // Each backslash toggles the escape flag, so "\\" followed by a
                                // quote leaves the quote unescaped and it closes the item.
                                slashed = !slashed;
                                buffer += Value[i];
                                break;
                            default:
                                buffer += Value[i];
                                slashed = false;
                                break;
                        }
                        break;
                    case ParserState.EndQuotedValue:
                        switch(Value[i]) {
                            case ',':
                                state = ParserState.WaitForValue;
                                result.Add(ExtractQuotedValue(buffer.Trim()));
                                buffer = "";
                                break;
                            default:
                                // Any non-blank text after the closing quote turns the item back
                                // into a plain value, and its quotes are then kept as written.
                                if(!Char.IsWhiteSpace(Value[i]))
                                    state = ParserState.Value;
                                buffer += Value[i];
                                break;
                        }
                        break;
                }
            }

            switch(state) {
                case ParserState.Value:
                    result.Add(buffer.Trim());
                    break;
                // An unclosed quote keeps its opening quote, and no unescaping is applied.
                case ParserState.QuotedValue:
                    result.Add(buffer.Trim());
                    break;
                case ParserState.EndQuotedValue:
                    result.Add(ExtractQuotedValue(buffer.Trim()));
                    break;
                // Empty input, or a trailing comma, yields an empty final item, so an empty value
                // parses to a single "".
                case ParserState.WaitForValue:
                    result.Add("");
                    break;
            }
            return result.ToArray();
        }

        public bool IsEqual {
            get { return isEqual; }
        }

        public string Value {
            get { return paramValue; }
            set { paramValue = value; }
        }
    }
}
