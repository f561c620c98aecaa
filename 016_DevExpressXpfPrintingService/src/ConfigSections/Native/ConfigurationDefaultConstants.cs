namespace DevExpress.Xpf.Printing.Service.ConfigSections.Native {
    using System;

    /// <summary>
    /// The names and defaults that the service templates write into web.config.
    /// </summary>
    public static class ConfigurationDefaultConstants {
        public const string ConfigSectionGroupName = "printing";
        /// <summary>
        /// Names both the service's section and the connection string of its document store.
        /// </summary>
        public const string ConfigSectionName = "printingService";
        public const string ExportServiceMdbFileName = "ExportService.mdb";
        public const string ReportServiceMdbFileName = "ReportService.mdb";
        public static readonly TimeSpan DocumentStoreKeepInterval = TimeSpan.FromHours(1);
    }
}
