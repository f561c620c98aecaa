// Stands in for the application framework's criteria helpers: the wrapper of criteria text written
// for a type (the criteria it parses to, with parameter values if asked), and the processor that
// writes the objects of an object space in criteria as text ("Namespace.Type(key)") and reads such
// text back into the objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Filtering {
    public class CriteriaWrapper {
        /// <summary>
        /// Text that is not criteria throws a FormatException. With resolveParameters, a value
        /// "@Name" that names a registered parameter becomes the parameter's current value.
        /// </summary>
        public CriteriaWrapper(Type objectType, string criteria, bool resolveParameters) {
            CriteriaOperator = CriteriaOperator.Parse(criteria);
            if(resolveParameters)
                foreach(OperandValue value in Values(CriteriaOperator))
                    if(value.Value is string && ((string)value.Value).StartsWith("@") && ParametersFactory.GetRegisteredParameterNames().Contains(((string)value.Value).Substring(1)))
                        value.Value = ParametersFactory.CreateParameter(((string)value.Value).Substring(1)).CurrentValue;
        }
        public CriteriaOperator CriteriaOperator { get; }
        internal static IEnumerable<OperandValue> Values(CriteriaOperator criteria) {
            if(criteria is OperandValue)
                return new[] { (OperandValue)criteria };
            if(criteria is BinaryOperator)
                return Values(((BinaryOperator)criteria).LeftOperand).Concat(Values(((BinaryOperator)criteria).RightOperand));
            if(criteria is UnaryOperator)
                return Values(((UnaryOperator)criteria).Operand);
            if(criteria is GroupOperator)
                return ((GroupOperator)criteria).Operands.SelectMany(Values);
            return Enumerable.Empty<OperandValue>();
        }
    }
    public enum FilterWithObjectsProcessorMode { ObjectToString, StringToObject }
    public class FilterWithObjectsProcessor {
        static readonly Regex objectText = new Regex(@"^([\w.+]+)\((.*)\)$");
        readonly IObjectSpace objectSpace;
        public FilterWithObjectsProcessor(IObjectSpace objectSpace) {
            this.objectSpace = objectSpace;
        }
        public string GetStringForObject(object obj) {
            return obj.GetType().FullName + "(" + Convert.ToString(objectSpace.GetKeyValue(obj), CultureInfo.InvariantCulture) + ")";
        }
        public bool CanConvertStringToObject(string text, out object obj) {
            Match match = text == null ? Match.Empty : objectText.Match(text);
            Type type = match.Success ? XafTypesInfo.FindType(match.Groups[1].Value) : null;
            obj = type == null ? null : objectSpace.GetObjectByKey(type, match.Groups[2].Value);
            return obj != null;
        }
        /// <summary>
        /// Rewrites the criteria's values in place; without an object space there is nothing to do.
        /// </summary>
        public void Process(CriteriaOperator criteria, FilterWithObjectsProcessorMode mode) {
            if(objectSpace == null)
                return;
            foreach(OperandValue value in CriteriaWrapper.Values(criteria)) {
                object obj;
                if(mode == FilterWithObjectsProcessorMode.ObjectToString && objectSpace.GetKeyValue(value.Value) != null)
                    value.Value = GetStringForObject(value.Value);
                else if(mode == FilterWithObjectsProcessorMode.StringToObject && value.Value is string && CanConvertStringToObject((string)value.Value, out obj))
                    value.Value = obj;
            }
        }
    }
}
