/*
 * Builds its rules once from a ListView's model: view-level rules go in one list, and column rules
 * go in lists keyed by property name. Empty rules are skipped and each list is sorted by priority.
 * GetColorSet merges the view rules with the requested property's rules, sorts them again, and
 * offers the colors of fitting rules to a new color set from the highest priority down.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;

namespace DevExpress.ExpressApp.ConditionalFormatting {
	public class FormattingRuleManager {
		protected List<FormattingRule> rules;
		protected Dictionary<string, List<FormattingRule>> propertiesRules;
		public FormattingRuleManager(View view) {
			ListView listView = (ListView)view;
			Type objectsType = listView.ObjectTypeInfo.Type;
			EvaluatorContextDescriptor descriptor = new EvaluatorContextDescriptorDefault(objectsType);
			rules = new List<FormattingRule>();
			propertiesRules = new Dictionary<string, List<FormattingRule>>();
			FillRules(rules, listView.Model as IModelConditionalFormatting, objectsType, descriptor);
			foreach(IModelColumn column in listView.Model.Columns) {
				List<FormattingRule> columnRules = new List<FormattingRule>();
				FillRules(columnRules, column as IModelConditionalFormatting, objectsType, descriptor);
				if(columnRules.Count > 0) {
					// Columns without usable rules get no entry. If two columns share a property
					// name, the later column's rules replace the earlier ones.
					propertiesRules[column.PropertyName] = columnRules;
				}
			}
		}
		private void ApplyRules(List<FormattingRule> colorRules, object obj, ColorSet colorSet) {
			// The loop runs backwards over the ascending list, so higher priorities are offered
			// first. With priorities 1 and 5 both fitting, the priority-5 colors are appended
			// before the priority-1 colors. List.Sort is unstable, so the order among equal
			// priorities is not guaranteed.
			for(int i = colorRules.Count - 1; i >= 0; i--) {
				if(colorRules[i].Fit(obj)) {
					colorSet.AppendOnlyMissingTargets(colorRules[i].ColorSet);
				}
			}
		}
		private void FillRules(List<FormattingRule> targetList, IModelConditionalFormatting conditionalFormatting, 
			Type objectsType, EvaluatorContextDescriptor descriptor) {
			if(conditionalFormatting != null && conditionalFormatting.ConditionalFormatting != null) {
				foreach(IModelConditionalFormattingRule modelRule in conditionalFormatting.ConditionalFormatting) {
					FormattingRule formattingRule = new FormattingRule(objectsType, descriptor, modelRule);
					if(!formattingRule.IsEmpty) {
						targetList.Add(formattingRule);
					}
				}
				targetList.Sort(new ColorRuleComparer());
			}
		}
		public ColorSet GetColorSet(object obj) {
			// An empty name matches only view-level rules, unless some column's property name is
			// itself empty.
			return GetColorSet(obj, String.Empty);
		}
		public ColorSet GetColorSet(object obj, string propertyName) {
			// The stored list is copied so that adding column rules never alters it between calls.
			List<FormattingRule> allRules = new List<FormattingRule>(rules);
			ColorSet result = new ColorSet();
			List<FormattingRule> propertiesList;
			if(propertiesRules.TryGetValue(propertyName, out propertiesList)) {
				allRules.AddRange(propertiesList);
			}
			allRules.Sort(new ColorRuleComparer());
			ApplyRules(allRules, obj, result);
			return result;
		}
		public bool IsEmpty {
			get { return rules.Count == 0 && propertiesRules.Count == 0; }
		}
	}
}
