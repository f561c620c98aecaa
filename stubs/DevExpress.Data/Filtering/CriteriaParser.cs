// Stands in for the data library's criteria parser: reads the criteria language's plain forms,
// property references (Name, [Customer.Name]), literals ('text', numbers, True, False, Null),
// comparisons (= == <> != < <= > >=, Like), Is [Not] Null, Not, And, Or and brackets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering {
    class CriteriaParser {
        readonly string text;
        int position;

        public CriteriaParser(string text) {
            this.text = text;
        }
        public CriteriaOperator Parse() {
            CriteriaOperator result = ParseGroup(GroupOperatorType.Or);
            SkipSpaces();
            if(position < text.Length)
                throw Error("unexpected '" + text.Substring(position) + "'");
            return result;
        }
        CriteriaOperator ParseGroup(GroupOperatorType type) {
            List<CriteriaOperator> operands = new List<CriteriaOperator>();
            string word = type == GroupOperatorType.Or ? "Or" : "And";
            string symbol = type == GroupOperatorType.Or ? "||" : "&&";
            do {
                operands.Add(type == GroupOperatorType.Or ? ParseGroup(GroupOperatorType.And) : ParseNot());
            } while(Accept(word) || Accept(symbol));
            return operands.Count == 1 ? operands[0] : new GroupOperator(type, operands);
        }
        CriteriaOperator ParseNot() {
            if(Accept("Not") || Accept("!"))
                return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            CriteriaOperator left = ParseOperand();
            if(Accept("Is")) {
                bool not = Accept("Not");
                Expect("Null");
                CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
            }
            string[] symbols = { "==", "<>", "!=", "<=", ">=", "=", "<", ">", "Like" };
            BinaryOperatorType[] types = { BinaryOperatorType.Equal, BinaryOperatorType.NotEqual, BinaryOperatorType.NotEqual,
                BinaryOperatorType.LessOrEqual, BinaryOperatorType.GreaterOrEqual, BinaryOperatorType.Equal, BinaryOperatorType.Less, BinaryOperatorType.Greater,
                BinaryOperatorType.Like };
            for(int i = 0; i < symbols.Length; i++)
                if(Accept(symbols[i]))
                    return new BinaryOperator(left, ParseOperand(), types[i]);
            return left;
        }
        CriteriaOperator ParseOperand() {
            SkipSpaces();
            if(Accept("(")) {
                CriteriaOperator inner = ParseGroup(GroupOperatorType.Or);
                Expect(")");
                return inner;
            }
            if(position >= text.Length)
                throw Error("an operand is missing at the end");
            char c = text[position];
            if(c == '[')
                return new OperandProperty(ReadUntil(']'));
            if(c == '\'')
                return new OperandValue(ReadString());
            if(char.IsDigit(c) || c == '-' || c == '.')
                return new OperandValue(ReadNumber());
            string name = ReadName();
            if(name.Length == 0)
                throw Error("unexpected '" + c + "'");
            if(IsWord(name, "True") || IsWord(name, "False"))
                return new OperandValue(IsWord(name, "True"));
            if(IsWord(name, "Null"))
                return new OperandValue(null);
            return new OperandProperty(name);
        }
        string ReadUntil(char end) {
            int close = text.IndexOf(end, position + 1);
            if(close < 0)
                throw Error("'" + end + "' is missing");
            string result = text.Substring(position + 1, close - position - 1);
            position = close + 1;
            return result;
        }
        string ReadString() {
            StringBuilder result = new StringBuilder();
            for(position++; ; position++) {
                if(position >= text.Length)
                    throw Error("a closing quote is missing");
                if(text[position] == '\'') {
                    if(position + 1 < text.Length && text[position + 1] == '\'')
                        position++;
                    else
                        break;
                }
                result.Append(text[position]);
            }
            position++;
            return result.ToString();
        }
        object ReadNumber() {
            int start = position++;
            while(position < text.Length && (char.IsDigit(text[position]) || text[position] == '.'))
                position++;
            string number = text.Substring(start, position - start);
            int integer;
            if(int.TryParse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
                return integer;
            return decimal.Parse(number, NumberStyles.Number, CultureInfo.InvariantCulture);
        }
        string ReadName() {
            int start = position;
            while(position < text.Length && (char.IsLetterOrDigit(text[position]) || text[position] == '_' || text[position] == '.'))
                position++;
            return text.Substring(start, position - start);
        }
        // Takes the token when it comes next; a word is only taken whole, so "Order" is not "Or".
        bool Accept(string token) {
            SkipSpaces();
            if(string.Compare(text, position, token, 0, token.Length, StringComparison.OrdinalIgnoreCase) != 0)
                return false;
            int end = position + token.Length;
            if(char.IsLetter(token[0]) && end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_'))
                return false;
            position = end;
            return true;
        }
        void Expect(string token) {
            if(!Accept(token))
                throw Error("'" + token + "' is expected");
        }
        void SkipSpaces() {
            while(position < text.Length && char.IsWhiteSpace(text[position]))
                position++;
        }
        static bool IsWord(string name, string word) {
            return string.Equals(name, word, StringComparison.OrdinalIgnoreCase);
        }
        Exception Error(string message) {
            return new FormatException(string.Format("Criteria '{0}', at {1}: {2}.", text, position, message));
        }
    }
}
