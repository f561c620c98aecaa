using System;
using System.ComponentModel;
using DevExpress.ZenmeRix.Common;

namespace DevExpress.SolriNex.StructuralParser
{
	/// <summary>
	/// Use this interface to access settings provided by Visual Studio.
	/// To obtain the service, call the SolriNex.Source.GetService(Type) method.
	/// </summary>
	public interface IVSSettingsService
	{
        /// <summary>
        /// Versions at least.
        /// </summary>
        /// <param name="version">The version.</param>
        bool VersionAtLeast(VisualStudioVersion version);
        /// <summary>
        /// Versions at most.
        /// </summary>
        /// <param name="version">The version.</param>
        bool VersionAtMost(VisualStudioVersion version);
        /// <summary>
        /// Versions less than.
        /// </summary>
        /// <param name="version">The version.</param>
        bool VersionLessThan(VisualStudioVersion version);
        /// <summary>
        /// Versions greater than.
        /// </summary>
        /// <param name="version">The version.</param>
        bool VersionGreaterThan(VisualStudioVersion version);
        /// <summary>
        /// Gets the name of the XML tag.
        /// </summary>
        string GetXMLTagName();
        /// <summary>
        /// Gets the tab settings.
        /// </summary>
        /// <param name="language">The language.</param>
        ITabSettings GetTabSettings(ParserLanguageID language);
        /// <summary>
        /// Gets the version.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        VisualStudioVersion GetVersion();
    }
}
