/*
 * Model interfaces for the ConditionalFormatting node, which is a list of Rule nodes. Each rule
 * has an Id, a Criteria and a Priority, and holds Target nodes keyed by Name that pair a
 * highlighting target with a Color. FormattingRule reads Criteria, Priority and each target's Name
 * and Color. The choices for Name come from TargetNames, which ConditionalFormattingTarget
 * provides as domain logic.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using System.Drawing;
using DevExpress.ExpressApp.Model.Core;
namespace DevExpress.ExpressApp.ConditionalFormatting {
	public interface IModelConditionalFormatting : IModelNode {
		[Description("Provides access to the ConditionalFormatting node.")]
		IModelConditionalFormattingRules ConditionalFormatting { get; }
	}
	public interface IModelConditionalFormattingRules : IModelNode, IModelList<IModelConditionalFormattingRule> {
	}
	[ModelPersistentName("Rule")]
	[Description("The Rule node specifies a Rule for formatting the current List View or column data.")]
	public interface IModelConditionalFormattingRule : IModelNode, IModelList<IModelConditionalFormattingTarget> {
		[Description("Specifies the current formatting Rule identifier.")]
		[Required]
		string Id { get; set; }
		[Category("Behavior")]
		[Description("Specifies criteria for the current List View's data. If it is satisfied, the current column data is formatted.")]
		[Required]
		string Criteria { get; set; }
		/// <summary>
		/// FormattingRuleManager sorts rules by this value and offers higher values to the color
		/// set first.
		/// </summary>
		[Description("Specifies the current Rule's priority in case the List View's data satisfies several Rules.")]
		[Category("Behavior")]
		int Priority { get; set; }
	}
	[Description("The Target node specifies formatting options to be applied to the List View rows/cells that match the current Rule.")]
	[ModelPersistentName("Target")]
	[DisplayProperty("Name")]
	[KeyProperty("Name")]
	public interface IModelConditionalFormattingTarget : IModelNode {
		[Description("Specifies the format setting to be used to highlight the current List View's data in the specified color.")]
		[Required]
		[DataSourceProperty("TargetNames")]
		String Name { get; set; }
		[Description("Specifies the color to be used to highlight the current List View's data that satisfies the current Rule.")]
		[Required]
		[Category("Appearance")]
		Color Color { get; set; }
		/// <summary>
		/// Hidden from the property grid; it only feeds the choices for Name.
		/// </summary>
		[Browsable(false)]
		List<string> TargetNames { get; }
	}
}
