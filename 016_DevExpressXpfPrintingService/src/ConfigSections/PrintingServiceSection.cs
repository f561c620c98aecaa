namespace DevExpress.Xpf.Printing.Service.ConfigSections {
    using System;
    using System.Configuration;

    /// <summary>
    /// The printing service's settings in web.config: where it keeps the documents it makes.
    /// </summary>
    public class PrintingServiceSection : ConfigurationSection {
        [ConfigurationProperty("documentStore")]
        public DocumentStoreSection DocumentStore {
            get { return (DocumentStoreSection)this["documentStore"]; }
            set { this["documentStore"] = value; }
        }
    }
    /// <summary>
    /// The document store: how long a document is kept, and the connection string of its database.
    /// </summary>
    public class DocumentStoreSection : ConfigurationElement {
        [ConfigurationProperty("keepInterval")]
        public TimeSpan KeepInterval {
            get { return (TimeSpan)this["keepInterval"]; }
            set { this["keepInterval"] = value; }
        }
        [ConfigurationProperty("connectionStringName")]
        public string ConnectionStringName {
            get { return (string)this["connectionStringName"]; }
            set { this["connectionStringName"] = value; }
        }
    }
}
