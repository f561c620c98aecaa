using System;
using System.Collections.Generic;

namespace DradaDor.PluginManager
{
    /// <summary>
    /// Ties a named object to the plugin it came from. Tags holds any extra data attached to it.
    /// </summary>
    class pluginObjectContainer
    {
        public DllPluginDrv plugin;
        public String name;
        public Object obj;
        public List<Object> Tags = new List<Object>();

        public pluginObjectContainer(string nm, Object ob, DllPluginDrv PPlugin)
        {
            this.name = nm;
            this.obj = ob;
            this.plugin = PPlugin;
        }
    }
}
