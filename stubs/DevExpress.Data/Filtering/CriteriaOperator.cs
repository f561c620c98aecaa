// Stands in for the data library's criteria operators: the tree that criteria text parses into
// (properties, values, comparisons, And/Or groups, Not and Is Null), its copy, and its text, which
// parses back into the same tree.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.Data.Filtering {
    public abstract class CriteriaOperator {
        /// <summary>
        /// Parses criteria such as "[Total] >= 1000 And Not (Status = 'Closed' Or Customer Is Null)";
        /// empty text gives null.
        /// </summary>
        public static CriteriaOperator Parse(string criteria) {
            return string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaParser(criteria).Parse();
        }
        /// <summary>
        /// A deep copy of the operators (operand values themselves are shared); null gives null.
        /// </summary>
        public static CriteriaOperator Clone(CriteriaOperator criteria) {
            return ReferenceEquals(criteria, null) ? null : criteria.CloneCore();
        }
        protected abstract CriteriaOperator CloneCore();
    }
    public class OperandProperty : CriteriaOperator {
        public OperandProperty(string propertyName) {
            PropertyName = propertyName;
        }
        public string PropertyName { get; }
        protected override CriteriaOperator CloneCore() {
            return new OperandProperty(PropertyName);
        }
        public override string ToString() {
            return "[" + PropertyName + "]";
        }
    }
    public class OperandValue : CriteriaOperator {
        public OperandValue(object value) {
            Value = value;
        }
        public object Value { get; set; }
        protected override CriteriaOperator CloneCore() {
            return new OperandValue(Value);
        }
        /// <summary>
        /// Text in quotes (an enum value by its name), numbers in the invariant form the parser
        /// reads, dates between # signs, True, False and Null.
        /// </summary>
        public override string ToString() {
            if(Value == null)
                return "Null";
            if(Value is bool)
                return (bool)Value ? "True" : "False";
            if(Value is DateTime) {
                DateTime date = (DateTime)Value;
                return "#" + date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            }
            if(!(Value is Enum) && Value is IConvertible && Type.GetTypeCode(Value.GetType()) >= TypeCode.SByte && Type.GetTypeCode(Value.GetType()) <= TypeCode.Decimal)
                return Convert.ToString(Value, CultureInfo.InvariantCulture);
            return "'" + Convert.ToString(Value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }
    }
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }
    public class BinaryOperator : CriteriaOperator {
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType operatorType) {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = operatorType;
        }
        public CriteriaOperator LeftOperand { get; }
        public CriteriaOperator RightOperand { get; }
        public BinaryOperatorType OperatorType { get; }
        protected override CriteriaOperator CloneCore() {
            return new BinaryOperator(Clone(LeftOperand), Clone(RightOperand), OperatorType);
        }
        public override string ToString() {
            string[] symbols = { "=", "<>", ">", "<", "<=", ">=", "Like" };
            return LeftOperand + " " + symbols[(int)OperatorType] + " " + RightOperand;
        }
    }
    public enum GroupOperatorType { And, Or }
    public class GroupOperator : CriteriaOperator {
        public GroupOperator(GroupOperatorType operatorType, IEnumerable<CriteriaOperator> operands) {
            OperatorType = operatorType;
            Operands = new List<CriteriaOperator>(operands);
        }
        public GroupOperatorType OperatorType { get; }
        public IList<CriteriaOperator> Operands { get; }
        protected override CriteriaOperator CloneCore() {
            return new GroupOperator(OperatorType, Operands.Select(Clone));
        }
        public override string ToString() {
            return string.Join(" " + OperatorType + " ", Operands.Select(operand => operand is GroupOperator ? "(" + operand + ")" : operand.ToString()));
        }
    }
    public enum UnaryOperatorType { Not, IsNull }
    public class UnaryOperator : CriteriaOperator {
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) {
            OperatorType = operatorType;
            Operand = operand;
        }
        public UnaryOperatorType OperatorType { get; }
        public CriteriaOperator Operand { get; }
        protected override CriteriaOperator CloneCore() {
            return new UnaryOperator(OperatorType, Clone(Operand));
        }
        public override string ToString() {
            return OperatorType == UnaryOperatorType.Not ? "Not (" + Operand + ")" : Operand + " Is Null";
        }
    }
}
