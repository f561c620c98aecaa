// Stand-in for the web library's design-time attributes: markers that the designer reads; here
// they carry nothing.
using System;
using System.ComponentModel;

namespace DevExpress.Web.ASPxClasses {
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AutoFormatDisableAttribute : Attribute { }
}
namespace DevExpress.Utils.Design {
	public class UniversalCollectionTypeConverter : TypeConverter { }
}
