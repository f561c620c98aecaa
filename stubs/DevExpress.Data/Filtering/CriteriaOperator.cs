// Stands in for the data library's criteria operators: the tree that criteria text parses into
// (properties, values, comparisons, And/Or groups, Not and Is Null).
using System.Collections.Generic;

namespace DevExpress.Data.Filtering {
    public abstract class CriteriaOperator {
        /// <summary>
        /// Parses criteria such as "[Total] >= 1000 And Not (Status = 'Closed' Or Customer Is Null)";
        /// empty text gives null.
        /// </summary>
        public static CriteriaOperator Parse(string criteria) {
            return string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaParser(criteria).Parse();
        }
    }
    public class OperandProperty : CriteriaOperator {
        public OperandProperty(string propertyName) {
            PropertyName = propertyName;
        }
        public string PropertyName { get; }
    }
    public class OperandValue : CriteriaOperator {
        public OperandValue(object value) {
            Value = value;
        }
        public object Value { get; }
    }
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual }
    public class BinaryOperator : CriteriaOperator {
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType operatorType) {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = operatorType;
        }
        public CriteriaOperator LeftOperand { get; }
        public CriteriaOperator RightOperand { get; }
        public BinaryOperatorType OperatorType { get; }
    }
    public enum GroupOperatorType { And, Or }
    public class GroupOperator : CriteriaOperator {
        public GroupOperator(GroupOperatorType operatorType, IEnumerable<CriteriaOperator> operands) {
            OperatorType = operatorType;
            Operands = new List<CriteriaOperator>(operands);
        }
        public GroupOperatorType OperatorType { get; }
        public IList<CriteriaOperator> Operands { get; }
    }
    public enum UnaryOperatorType { Not, IsNull }
    public class UnaryOperator : CriteriaOperator {
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) {
            OperatorType = operatorType;
            Operand = operand;
        }
        public UnaryOperatorType OperatorType { get; }
        public CriteriaOperator Operand { get; }
    }
}
