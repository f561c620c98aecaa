/*
 * Supplies the allowed target names, which are the names of every ColorHighlightingTarget enum
 * member, as the choices for a formatting target's Name.
 */
using System;
using System.Collections.Generic;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;

namespace DevExpress.ExpressApp.ConditionalFormatting {
	[DomainLogic(typeof(IModelConditionalFormattingTarget))]
	public static class ConditionalFormattingTarget {
		public static List<string> Get_TargetNames(IModelConditionalFormattingTarget target) {
			return new List<string>(Enum.GetNames(typeof(ColorHighlightingTarget)));
		}
	}
}
