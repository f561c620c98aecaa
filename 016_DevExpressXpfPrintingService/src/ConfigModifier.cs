/*
 * Adds print/export service settings to an opened configuration file: a custom section group with
 * a document-store section, a connection string to the service's database file, and WCF bindings,
 * behaviors and a service entry with SOAP, REST and metadata endpoints. Modify drives each step in
 * a fixed order, and each step looks up its element by name and adds it only when missing, so a
 * second run adds nothing new. The behavior and binding names come from one ElementNames instance,
 * which ReportConfigModifier replaces, together with the service name and contract, before Modify
 * runs. After the configuration is saved, the matching project item is saved through IDE
 * automation.
 */
namespace DevExpress.Xpf.Printing.Service {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.ServiceModel;
    using System.ServiceModel.Configuration;
    using EnvDTE;
    using Configuration = System.Configuration.Configuration;
    using DevExpress.Xpf.Printing.Service.ConfigSections;
    using DevExpress.Xpf.Printing.Service.ConfigSections.Native;

    public class ConfigModifier {
        /// <summary>
        /// The in-memory configuration that every step edits; nothing reaches disk until Save at
        /// the end of Modify.
        /// </summary>
        Configuration configuration;
        /// <summary>
        /// Used only to reach the solution when forcing the project item to save.
        /// </summary>
        Project project;
        /// <summary>
        /// Protected so a subclass constructor can replace it; ConfigureServices also uses it as
        /// the lookup key for an existing service entry.
        /// </summary>
        protected string serviceName = "DevExpress.Xpf.Printing.Service.ExportService";
        protected string contract = "DevExpress.Xpf.Printing.Service.IExportService";
        /// <summary>
        /// The same names are used both to look up existing elements and to reference bindings and
        /// behaviors from the service and its endpoints, so one instance must serve the whole run.
        /// </summary>
        protected ElementNames elementNames;
        /// <summary>
        /// File name appended to the |DataDirectory| path of the connection string.
        /// </summary>
        string mdbFile;
        internal ConfigModifier(Project project, Configuration configuration, string mdbFile) {
            this.project = project;
            this.configuration = configuration;
            this.elementNames = new ElementNames("ExportServiceBehavior", "ExportServiceRestBehavior", "ExportServiceBinding", "ExportServiceRestBinding");
            this.mdbFile = mdbFile;
        }
        public void Modify() {
            // The group is only set up when absent, so a configuration that already has it keeps
            // its settings, document store included.
            if(configuration.SectionGroups[ConfigurationDefaultConstants.ConfigSectionGroupName] == null) {
                SetValue(
                    configuration.SectionGroups, 
                    ConfigurationDefaultConstants.ConfigSectionGroupName,
                    ConfigurationDefaultConstants.ConfigSectionName,
                    new PrintingServiceSection());
                // The group is read back after adding so its section instance can be filled in;
                // ConnectionStringName uses the same name as the connection string added below,
                // which links the store to it.
                ConfigurationSectionGroup printingGroup = configuration.GetSectionGroup(ConfigurationDefaultConstants.ConfigSectionGroupName);
                if(printingGroup != null) {
                    PrintingServiceSection section = printingGroup.Sections[ConfigurationDefaultConstants.ConfigSectionName] as PrintingServiceSection;
                    section.DocumentStore = new DocumentStoreSection {
                        KeepInterval = ConfigurationDefaultConstants.DocumentStoreKeepInterval,
                        ConnectionStringName = ConfigurationDefaultConstants.ConfigSectionName,
                    };
                }
            }

            // For an mdbFile of "Store.mdb" the data source becomes |DataDirectory|/Store.mdb.
            string connectionString = @"XpoProvider=MSAccess;Provider=Microsoft.Jet.OLEDB.4.0;Mode=Share Deny None;data source=|DataDirectory|/"
                + mdbFile + ";user id=Admin;password=;";
            // Added only when no connection string of that name exists, so an existing entry keeps
            // its value even if it points at another file.
            SetValue(
                configuration.ConnectionStrings.ConnectionStrings,
                ConfigurationDefaultConstants.ConfigSectionName,
                connectionString);
            // These three steps only change the in-memory configuration and must all run before
            // Save writes it out.
            ConfigureBindings();
            ConfigureBehaviors();
            ConfigureServices();
            configuration.Save();
            // Save writes to configuration.FilePath, and that same path is used to find the
            // project item.
            ForceSaveProjectItem(project.DTE.Solution, configuration.FilePath);
        }
        /// <summary>
        /// Does nothing when the configuration has no system.serviceModel group; otherwise adds the
        /// basic HTTP binding and, if available, the web HTTP binding, each only when no binding of
        /// that name exists.
        /// </summary>
        void ConfigureBindings() {
            ConfigurationSectionGroup serviceModelGroup = configuration.GetSectionGroup("system.serviceModel");
            if(serviceModelGroup == null) return;
            BindingsSection bindings = serviceModelGroup.Sections["bindings"] as BindingsSection;
            if(!CollectionContainsItem<BasicHttpBindingElement>(bindings.BasicHttpBinding.Bindings, delegate(BasicHttpBindingElement item) {
                return item.Name == elementNames.BindingName; })) {
                BasicHttpBindingElement fileBindingElement = new BasicHttpBindingElement(elementNames.BindingName);
                // Streamed mode passes the message body as a stream instead of buffering the whole
                // message.
                fileBindingElement.TransferMode = TransferMode.Streamed;
                // Caps the size of a received message in bytes.
                fileBindingElement.MaxReceivedMessageSize = 50000000;

                bindings.BasicHttpBinding.Bindings.Add(fileBindingElement);
            }
            // The web HTTP binding collection is found by type among all registered binding
            // collections; when none is registered the REST binding is not added.
            WebHttpBindingCollectionElement webHttpBindingCollection = bindings.BindingCollections.Find(delegate(BindingCollectionElement el) {
                return el is WebHttpBindingCollectionElement;
            }) as WebHttpBindingCollectionElement;
            if(webHttpBindingCollection != null) {
                if(!CollectionContainsItem<WebHttpBindingElement>(webHttpBindingCollection.Bindings, delegate(WebHttpBindingElement item) {
                    return item.Name == elementNames.RestBindingName;
                })) {
                    WebHttpBindingElement fileBindingElement = new WebHttpBindingElement(elementNames.RestBindingName);
                    fileBindingElement.TransferMode = TransferMode.Streamed;

                    webHttpBindingCollection.Bindings.Add(fileBindingElement);
                }
            }
        }
        /// <summary>
        /// Adds a single service entry only when none is named serviceName; an existing entry is
        /// left as it is, whatever endpoints it has.
        /// </summary>
        void ConfigureServices() {
            ConfigurationSectionGroup serviceModelGroup = configuration.GetSectionGroup("system.serviceModel");
            if(serviceModelGroup == null) return;
            ServicesSection services = serviceModelGroup.Sections["services"] as ServicesSection;

            if(CollectionContainsItem<ServiceElement>(services.Services, delegate(ServiceElement item) {
                return item.Name == serviceName;
            })) return;

            ServiceElement serviceElement = new ServiceElement(serviceName);
            // Points at the service behavior that ConfigureBehaviors adds under the same name.
            serviceElement.BehaviorConfiguration = elementNames.BehaviorName;
            ServiceEndpointElement serviceEndpoint = new ServiceEndpointElement();
            // The SOAP endpoint gets no address, only the binding configuration added in
            // ConfigureBindings and the contract.
            serviceEndpoint.Binding = "basicHttpBinding";
            serviceEndpoint.BindingConfiguration = elementNames.BindingName;
            serviceEndpoint.Contract = contract;

            ServiceEndpointElement restEndpoint = new ServiceEndpointElement();
            restEndpoint.Binding = "webHttpBinding";
            restEndpoint.BindingConfiguration = elementNames.RestBindingName;
            restEndpoint.BehaviorConfiguration = elementNames.RestBehaviorName;
            // Relative addresses are resolved against the service's base address, giving the REST
            // and metadata endpoints their own paths under it.
            restEndpoint.Address = new Uri("rest", UriKind.Relative);
            restEndpoint.Contract = "DevExpress.Xpf.Printing.Service.IExportServiceRest";

            ServiceEndpointElement mexEndpoint = new ServiceEndpointElement();
            // The metadata exchange endpoint works together with the metadata publishing behavior
            // added in ConfigureBehaviors.
            mexEndpoint.Binding = "mexHttpBinding";
            mexEndpoint.Address = new Uri("mex", UriKind.Relative);
            mexEndpoint.Contract = "IMetadataExchange";

            serviceElement.Endpoints.Add(serviceEndpoint);
            serviceElement.Endpoints.Add(restEndpoint);
            serviceElement.Endpoints.Add(mexEndpoint);

            services.Services.Add(serviceElement);
        }
        /// <summary>
        /// Linear scan that casts each element to T, returns true on the first match and false for
        /// an empty collection.
        /// </summary>
        static bool CollectionContainsItem<T>(ICollection collection, Predicate<T> predicate) {
            foreach(T element in collection) {
                if(predicate.Invoke(element)) return true;
            }
            return false;
        }
        /// <summary>
        /// Adds a service behavior that publishes metadata over HTTP GET and includes exception
        /// details in faults, and an endpoint behavior with web HTTP support for the REST endpoint,
        /// each only when no behavior of that name exists.
        /// </summary>
        void ConfigureBehaviors() {
            ConfigurationSectionGroup serviceModelGroup = configuration.GetSectionGroup("system.serviceModel");
            if(serviceModelGroup == null) return;
            BehaviorsSection behaviors = serviceModelGroup.Sections["behaviors"] as BehaviorsSection;
            if(!CollectionContainsItem<ServiceBehaviorElement>(behaviors.ServiceBehaviors, delegate(ServiceBehaviorElement item) {
                return item.Name == elementNames.BehaviorName;
            })) {
                ServiceBehaviorElement serviceBehavior = new ServiceBehaviorElement(elementNames.BehaviorName);
                ServiceMetadataPublishingElement metadataPublishing = new ServiceMetadataPublishingElement();
                metadataPublishing.HttpGetEnabled = true;
                serviceBehavior.Add(metadataPublishing);

                ServiceDebugElement debugSettings = new ServiceDebugElement();
                debugSettings.IncludeExceptionDetailInFaults = true;
                serviceBehavior.Add(debugSettings);
                behaviors.ServiceBehaviors.Add(serviceBehavior);
            }

            if(!CollectionContainsItem<EndpointBehaviorElement>(behaviors.EndpointBehaviors, delegate(EndpointBehaviorElement item) {
                return item.Name == elementNames.RestBehaviorName;
            })) {
                EndpointBehaviorElement endpointBehavior = new EndpointBehaviorElement(elementNames.RestBehaviorName);
                endpointBehavior.Add(new WebHttpElement());
                behaviors.EndpointBehaviors.Add(endpointBehavior);
            }
        }
        /// <summary>
        /// When the group already exists nothing is done, even if the named section is missing from
        /// it; otherwise the group is attached first and the section is then added to it.
        /// </summary>
        static void SetValue(ConfigurationSectionGroupCollection settings, string groupName, string sectionName, ConfigurationSection section) {
            if(settings[groupName] == null) {
                ConfigurationSectionGroup group = new ConfigurationSectionGroup();
                settings.Add(groupName, group);
                group.Sections.Add(sectionName, section);
            }
        }
        /// <summary>
        /// Adds the entry only if the name is free; an existing value is never replaced.
        /// </summary>
        static void SetValue(ConnectionStringSettingsCollection settings, string name, string value) {
            if(settings[name] == null) {
                settings.Add(new ConnectionStringSettings(name, value));
            }
        }
        /// <summary>
        /// Finds the item by its full path; when the item is not in the solution or has no unsaved
        /// changes, nothing is saved.
        /// </summary>
        static void ForceSaveProjectItem(Solution solution, string path) {
            ProjectItem projectItem = ((Solution)solution).FindProjectItem(path);
            //force save web.config, so new connection string introduced in it is available to service code
            if(projectItem != null && !projectItem.Saved) projectItem.Save("");
        }
    }
    /// <summary>
    /// Its constructor runs after the base constructor, so the report names, service name and
    /// contract replace the export ones before Modify uses them.
    /// </summary>
    class ReportConfigModifier : ConfigModifier {
        public ReportConfigModifier(Project project, Configuration configuration, string mdbFile)
            : base(project, configuration, mdbFile) {
            elementNames = new ElementNames("ReportServiceBehavior", "ReportServiceRestBehavior", "ReportServiceBinding", "ReportServiceRestBinding");
            serviceName = "DevExpress.XtraReports.Service.ReportService";
            contract = "DevExpress.XtraReports.Service.IReportService";
        }
    }

    /// <summary>
    /// Immutable holder for the four behavior and binding names that tie the service configuration
    /// together.
    /// </summary>
    public class ElementNames {
        public string BehaviorName { get; private set; }
        public string RestBehaviorName { get; private set; }
        public string BindingName { get; private set; }
        public string RestBindingName { get; private set; }
        public ElementNames(string behaviorName, string restBehaviorName, string bindingName, string restBindingName) {
            this.BehaviorName = behaviorName;
            this.RestBehaviorName = restBehaviorName;
            this.BindingName = bindingName;
            this.RestBindingName = restBindingName;
        }
    }
}
