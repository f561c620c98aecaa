/*
 * Pairs a criteria string, parsed through LocalizedCriteriaWrapper, with a ColorSet and a
 * priority. Rules built from the model copy the Criteria and Priority and set one color per Target
 * node by name. Fit tests an object against the parsed criteria with an ExpressionEvaluator.
 * ColorRuleComparer orders rules by ascending priority, and ParseColor turns hex or named strings
 * into colors.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Filtering;
using System.Drawing;
using DevExpress.ExpressApp.Filtering;
using DevExpress.ExpressApp.Editors;
using System.Globalization;

namespace DevExpress.ExpressApp.ConditionalFormatting {
	public class FormattingRule {
		public static Color ParseColor(string colorString) {
			if (colorString.StartsWith("#") || colorString.StartsWith("0x")) {
				// TrimStart removes the whole leading run of '#', '0' and 'x', not only the
				// prefix, and the padding below restores it. For example "#00FF00" becomes "FF00",
				// then "ff00" + "FF00" gives opaque green. Values of six or fewer digits get full
				// alpha, and seven or eight digits keep their own alpha.
				string hexColor = colorString.TrimStart('#', '0', 'x');
				if(hexColor.Length <= 6) {
					hexColor = "ff000000".Substring(0, 8 - hexColor.Length) + hexColor;
				}
				return Color.FromArgb(int.Parse(hexColor, NumberStyles.HexNumber));
			}
			return Color.FromName(colorString);
		}
		private int priority;
		private EvaluatorContextDescriptor descriptor;
		private LocalizedCriteriaWrapper wrapper;
		private ExpressionEvaluator evaluator;
		private ColorSet colorSet;
		private FormattingRule(Type objectsType, EvaluatorContextDescriptor descriptor, string criteria) {
			this.descriptor = descriptor;
			wrapper = new LocalizedCriteriaWrapper(objectsType, criteria);
			wrapper.UpdateParametersValues();
			if(!IsCriteriaEmpty) {
				evaluator = new ExpressionEvaluator(descriptor, Criteria);
			}
		}
		public FormattingRule(Type objectsType, EvaluatorContextDescriptor descriptor, string criteria, ColorSet colorSet)
			: this(objectsType, descriptor, criteria) {
			this.colorSet = colorSet;
		}
		public FormattingRule(Type objectsType, EvaluatorContextDescriptor descriptor, IModelConditionalFormattingRule modelRule)
			: this(objectsType, descriptor, modelRule.Criteria) {
			priority = modelRule.Priority;
			colorSet = new ColorSet();
			foreach(IModelConditionalFormattingTarget target in modelRule) {
				colorSet.SetTargetColor(target.Color, target.Name);
			}
		}
		public CriteriaOperator Criteria {
			get { return wrapper.CriteriaOperator; }
		}
		public bool IsCriteriaEmpty {
			get { return Object.ReferenceEquals(Criteria, null); }
		}
		public bool IsEmpty {
			get { return colorSet.IsEmpty || IsCriteriaEmpty; }
		}
		/// <summary>
		/// The evaluator exists only when the criteria is not empty, so callers must skip rules for
		/// which IsEmpty is true, as FormattingRuleManager does.
		/// </summary>
		public bool Fit(object obj) {
			return evaluator.Fit(obj);
		}
		public ColorSet ColorSet {
			get { return colorSet; }
		}
		public int Priority {
			get { return priority; }
		}
	}
	public class ColorRuleComparer : IComparer<FormattingRule> {
		#region IComparer<FormattingRule> Members
		public int Compare(FormattingRule x, FormattingRule y) {
			// A null argument compares as equal to anything.
			if(x == null || y == null) {
				return 0;
			}
			return x.Priority.CompareTo(y.Priority);
		}
		#endregion
	}
}
