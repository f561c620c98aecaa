// Stands in for the data library's expression evaluator: works out criteria over an object read
// through an evaluator context, and tells whether the object fits them.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering.Helpers {
    public class ExpressionEvaluator {
        readonly EvaluatorContextDescriptor descriptor;
        readonly CriteriaOperator criteria;

        public ExpressionEvaluator(EvaluatorContextDescriptor descriptor, CriteriaOperator criteria) {
            this.descriptor = descriptor;
            this.criteria = criteria;
        }
        public bool Fit(object source) {
            return true.Equals(Evaluate(criteria, source));
        }
        object Evaluate(CriteriaOperator operand, object source) {
            if(operand is OperandValue)
                return ((OperandValue)operand).Value;
            if(operand is OperandProperty)
                return descriptor.GetPropertyValue(source, ((OperandProperty)operand).PropertyName);
            UnaryOperator unary = operand as UnaryOperator;
            if(unary != null) {
                object value = Evaluate(unary.Operand, source);
                return unary.OperatorType == UnaryOperatorType.IsNull ? value == null : !true.Equals(value);
            }
            GroupOperator group = operand as GroupOperator;
            if(group != null) {
                bool and = group.OperatorType == GroupOperatorType.And;
                foreach(CriteriaOperator item in group.Operands)
                    if(true.Equals(Evaluate(item, source)) != and)
                        return !and;
                return and;
            }
            BinaryOperator binary = (BinaryOperator)operand;
            return Compare(Evaluate(binary.LeftOperand, source), Evaluate(binary.RightOperand, source), binary.OperatorType);
        }
        // Null equals only null and is never greater or less; an enum meets its name or its number,
        // numbers of any type meet as decimals, other values in the left one's type. Like matches
        // text to a pattern where % stands for any text and _ for one character.
        static bool Compare(object left, object right, BinaryOperatorType type) {
            if(type == BinaryOperatorType.Like)
                return left != null && right != null && Regex.IsMatch(Convert.ToString(left, CultureInfo.InvariantCulture),
                    "^" + Regex.Escape(Convert.ToString(right, CultureInfo.InvariantCulture)).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.Singleline);
            if(left == null || right == null) {
                bool same = left == null && right == null;
                return type == BinaryOperatorType.Equal ? same : type == BinaryOperatorType.NotEqual && !same;
            }
            if(left is Enum || right is Enum) {
                Type enumType = (left as Enum ?? (Enum)right).GetType();
                left = ToEnum(enumType, left);
                right = ToEnum(enumType, right);
            }
            int result;
            if(IsNumber(left) && IsNumber(right))
                result = Convert.ToDecimal(left).CompareTo(Convert.ToDecimal(right));
            else if(left is string)
                result = string.CompareOrdinal((string)left, Convert.ToString(right, CultureInfo.InvariantCulture));
            else
                result = ((IComparable)left).CompareTo(Convert.ChangeType(right, left.GetType(), CultureInfo.InvariantCulture));
            switch(type) {
                case BinaryOperatorType.Equal: return result == 0;
                case BinaryOperatorType.NotEqual: return result != 0;
                case BinaryOperatorType.Greater: return result > 0;
                case BinaryOperatorType.Less: return result < 0;
                case BinaryOperatorType.GreaterOrEqual: return result >= 0;
                default: return result <= 0;
            }
        }
        static object ToEnum(Type enumType, object value) {
            return value is string ? Enum.Parse(enumType, (string)value) : Enum.ToObject(enumType, value);
        }
        static bool IsNumber(object value) {
            switch(Type.GetTypeCode(value.GetType())) {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
                case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
            }
            return false;
        }
    }
}
