/*
 * Hosts DLL plugins inside the main DevExpress ribbon window by turning the text messages they
 * send into UI objects and sending results back to them. The constructor loads an optional debug
 * DLL and then every DLL in the Plugins folder next to the executable. Each load wraps the DLL in
 * a driver whose onMessage event is routed to pluginOnMessage. That method runs the message
 * through several switch blocks for ribbon pages, groups, buttons, forms, labels, inputs, combo
 * boxes and images, and records every created object by name in pluginsComponents. Later messages,
 * click handlers and system broadcasts find objects through that shared list, so an object must be
 * created before any message that refers to it by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Net;

namespace DradaDor.PluginManager
{
    /// <summary>
    /// Owns the loaded plugin drivers and the registry of named components they create, and must be
    /// built with the main form whose ribbon and MDI area receive the plugin UI.
    /// </summary>
    class PluginsControl
    {
        /// <summary>
        /// Win32 call that moves a window under a new parent window; used to embed a plugin's own
        /// window inside a host form.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        /// <summary>
        /// Win32 call that changes a window's show state, taking one of the SW_ values declared
        /// below.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Win32 call that finds a top-level window by class name and/or title; a null class name
        /// matches on the title alone.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Win32 32-bit window-long writer, used here with GWL_STYLE to replace a window's style
        /// bits.
        /// </summary>
        [DllImport("user32.DLL", SetLastError = false)]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// Win32 32-bit window-long reader, used with GWL_STYLE to read a window's current style
        /// bits.
        /// </summary>
        [DllImport("user32.DLL", SetLastError = false)]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to select the window style value.
        /// </summary>
        public static int GWL_STYLE = -16;
        public static int WS_CHILD = 0x40000000; //child window
        public static int WS_BORDER = 0x00800000; //window with border
        public static int WS_DLGFRAME = 0x00400000; //window with double border but no title
        /// <summary>
        /// The title bar bit pattern is the union of the border and dialog-frame bits, so clearing
        /// it clears both, 0x00C00000 in all.
        /// </summary>
        public static int WS_CAPTION = WS_BORDER | WS_DLGFRAME; //window with a title bar

        /// <summary>
        /// Win32 call that sets a window's position and size; it runs after reparenting so the
        /// embedded window fills its host form.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);
        /// <summary>
        /// Main window whose ribbon, MDI client area and handle are handed to plugins.
        /// </summary>
        FrmPrincipal formPrincipal;
        /// <summary>
        /// One driver per loaded DLL, in load order; broadCastmessage walks it in this order.
        /// </summary>
        List<DllPluginDrv> plugins = new List<DllPluginDrv>();
        /// <summary>
        /// Name-keyed registry of every object a plugin created, searched linearly by
        /// findComponent. The destroy message disposes an object but leaves its entry in this list.
        /// </summary>
        List<pluginObjectContainer> pluginsComponents = new List<pluginObjectContainer>();

        /// <summary>
        /// Win32 ShowWindow command values.
        /// </summary>
        const int SW_FORCEMINIMIZE = 11;
        const int SW_HIDE = 0;
        const int SW_MAXIMIZE = 3;
        const int SW_MINIMIZE = 6;
        const int SW_RESTORE = 9;
        const int SW_SHOW = 5;
        const int SW_SHOWDEFAULT = 10;
        const int SW_SHOWMAXIMIZED = 3;
        const int SW_SHOWMINIMIZED = 2;
        const int SW_SHOWMINNOACTIVE = 7;
        const int SW_SHOWNA = 8;
        const int SW_SHOWNOACTIVATE = 4;
        const int SW_SHOWNORMAL = 1;

        public PluginsControl(FrmPrincipal fP, bool OpenAPluginToDebug = false)
        {
            formPrincipal = fP;
            // In debug mode the user picks one DLL first, so it loads before the folder scan;
            // cancelling the dialog skips only that step.
            if (OpenAPluginToDebug)
            {
                OpenFileDialog of = new OpenFileDialog();
                of.Filter = "plugins|*.dll";
                if (of.ShowDialog() == DialogResult.OK)
                {
                    loadPlugin(of.FileName);
                }
            }
            // The Plugins folder is scanned in both modes.
            loadPluginsFolder();
        }

        /// <summary>
        /// Loads every file in the Plugins folder whose name ends in .dll, in any letter case.
        /// </summary>
        private void loadPluginsFolder()
        {
            // GetFiles returns full paths, so each entry is longer than four characters.
            string[] files = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + @"\Plugins");

            for (int i = 0; i < files.Count(); i++)
            {
                // Compares the last four characters in lower case; for example
                // C:\App\Plugins\Foo.DLL gives .DLL, lowered to .dll, which matches.
                if (files[i].Substring(files[i].Length - 4).ToLower() == ".dll")
                {
                    loadPlugin(files[i]);
                }
            }
        }

        /// <summary>
        /// Creates a driver for the DLL, adds it to plugins, hooks its messages and starts it.
        /// </summary>
        private void loadPlugin(string pluginFilename)
        {
            plugins.Add(new DllPluginDrv(pluginFilename));
            // The new driver is the last list entry. The handler is attached before start() is
            // called, so the driver already has a subscriber when it starts.
            plugins[plugins.Count - 1].onMessage += new DllPluginDrv.onMessageDelegate(pluginOnMessage);
            plugins[plugins.Count - 1].start();
        }

        /// <summary>
        /// Rewrites a foreign window's style so it can live as a borderless child: clears the popup
        /// and caption bits and sets WS_CHILD. For example an overlapped window with style
        /// 0x10CF0000 loses 0x00C00000 to give 0x100F0000, and WS_CHILD makes it 0x500F0000.
        /// </summary>
        public void removeBorders(IntPtr window)
        {
            // The int result widens to long with its sign, so a style with the top bit set becomes
            // negative; the cast back to int keeps only the low 32 bits.
            long styles = GetWindowLong(window, GWL_STYLE);
            //Remove the popup style
            long WS_POPUP = 0x80000000L;
            styles = styles & ~WS_POPUP;

            //remove the caption from window
            styles = styles & ~WS_CAPTION;

            //set as a child window
            styles = styles | WS_CHILD;

            //set all the styles back to this window
            SetWindowLong(window, GWL_STYLE, (int)styles);
        }

        /// <summary>
        /// Returns a local path for an image URI, downloading it into the temp folder under the
        /// same file name unless a file of that name is already there.
        /// </summary>
        private string getLocalImageUri(string uri)
        {
            // Path.Combine: the Bitmap reads the file natively, where a backslash is no separator.
            string tmp = Path.Combine(Path.GetTempPath(), Path.GetFileName(uri));
            // A file already present under that name is reused as is, with no new download and no
            // content check.
            if (!File.Exists(tmp))
            {
                // DownloadFile blocks until the file is written, so the caller can open the path
                // straight away.
                System.Net.WebClient client = new System.Net.WebClient();
                client.DownloadFile(uri, tmp);
            }
            return tmp;
        }

        /// <summary>
        /// Returns the first registered component whose name equals the given text exactly, or
        /// null. When names repeat, the earliest registration wins.
        /// </summary>
        private pluginObjectContainer findComponent(string name)
        {
            for (int i = 0; i < pluginsComponents.Count; i++)
            {
                if (pluginsComponents[i].name == name)
                    return pluginsComponents[i];
            }
            return null;
        }

        /// <summary>
        /// Builds a font from string fields sent by a plugin, for example name Arial, size 12, bold
        /// 1, italic 0 gives a 12-point bold Arial.
        /// </summary>
        private Font getFont(string name, string size, string bold, string italic)
        {
            FontStyle fs = FontStyle.Regular;
            // Only the exact strings 1 and true switch on a style; True or yes leave it off.
            if (bold == "1" || bold == "true")
                fs |= FontStyle.Bold;
            if (italic == "1" || italic == "true")
                fs |= FontStyle.Italic;

            // The size text is parsed with float.Parse, so it must be a number for the current
            // culture or the parse throws.
            return new Font(name, float.Parse(size), fs);
        }

        /// <summary>
        /// Handles one message from a plugin. parameters holds the split fields and sender is the
        /// driver that sent it. The message name is tested by several switch blocks in turn; as
        /// each name appears in one case only, at most one case acts, and an unknown name does
        /// nothing.
        /// </summary>
        public void pluginOnMessage(DllPluginDrv sender, string msg, string[] parameters, string rawParamsPack)
        {
            RibbonPage page;
            RibbonPageGroup pageGroup;

            BarButtonItem buttonItem;

            XtraForm frm;

            Button btn;

            Label lb;

            TextBox tb;

            ComboBox cb;

            PictureBox pc;

            pluginObjectContainer po;

            //integration
            switch (msg)
            {
                // parameters[0] is both the visible page caption and the registry name, so later
                // groups find the page by its text.
                case "message.integration.createSession":
                    page = new RibbonPage(parameters[0]);
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], page, sender));
                    formPrincipal.ribbonControl.Pages.Add(page);
                    break;

                // Adds one group named parameters[1] to every ribbon page whose caption equals
                // parameters[0]; each group is registered under that same name.
                case "message.integration.createGroupInSession":
                    for (int i = 0; i < formPrincipal.ribbonControl.Pages.Count; i++)
                    {
                        if (formPrincipal.ribbonControl.Pages[i].Text == parameters[0])
                        {
                            pageGroup = new RibbonPageGroup(parameters[1]);
                            pluginsComponents.Add(new pluginObjectContainer(parameters[1], pageGroup, sender));
                            formPrincipal.ribbonControl.Pages[i].Groups.Add(pageGroup);
                        }
                    }
                    break;

                // Fields: 0 is the registry name, 1 is the page caption, 2 is the group caption, 3
                // is the button caption and 4 is the image URI. A button is added to every
                // matching group.
                case "message.integration.createButtonInSessionGroup":
                    for (int i = 0; i < formPrincipal.ribbonControl.Pages.Count; i++)
                    {
                        if (formPrincipal.ribbonControl.Pages[i].Text == parameters[1])
                        {
                            for (int j = 0; j < formPrincipal.ribbonControl.Pages[i].Groups.Count; j++)
                            {
                                if (formPrincipal.ribbonControl.Pages[i].Groups[j].Text == parameters[2])
                                {
                                    buttonItem = new BarButtonItem();
                                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], buttonItem, sender));
                                    // The Tag holds the registry entry, so DevExpressItemClick can
                                    // report the button's name to the plugin that owns it.
                                    buttonItem.Tag = pluginsComponents[pluginsComponents.Count - 1];
                                    buttonItem.ItemClick += new ItemClickEventHandler(DevExpressItemClick);
                                    // The image is fetched into the temp folder first, then loaded
                                    // as a Bitmap for the large glyph.
                                    buttonItem.LargeGlyph = new Bitmap(getLocalImageUri(parameters[4]));
                                    buttonItem.Caption = parameters[3];
                                    formPrincipal.ribbonControl.Pages[i].Groups[j].ItemLinks.Add(buttonItem);
                                }
                            }
                        }
                    }
                    break;

                case "message.integration.requestMainWindowHandle":
                    // The reply payload is the main form's handle as decimal text prefixed with a
                    // semicolon; all replies in this class use that leading-semicolon form.
                    sender.sendMessage("message.integration.requestResponse_mainWindowHandle", ";" + formPrincipal.Handle.ToString());
                    break;

                // Embeds a plugin window given by its handle number in parameters[1] inside a new
                // maximized MDI child, which is registered under parameters[0].
                case "message.integration.showFormOnMainForm_byHandle":
                    Form f = new Form();
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], f, sender));

                    f.MdiParent = formPrincipal;
                    f.WindowState = FormWindowState.Maximized;
                    f.Show();
                    // The handle text is parsed as a 32-bit integer before it becomes an IntPtr.
                    IntPtr i2 = (IntPtr)Convert.ToInt32(parameters[1]);
                    // The host form is shown before reparenting, so its handle exists and its
                    // Width and Height already reflect the maximized size used by MoveWindow.
                    removeBorders(i2);
                    SetParent(i2, f.Handle);
                    MoveWindow(i2, 0, 0, f.Width, f.Height, true);
                    break;

                // Same embedding as by handle, but the window is found by its title, and that
                // title is also the registry name.
                case "message.integration.showFormOnMainForm_byName":
                    Form f2 = new Form();
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], f2, sender));
                    f2.MdiParent = formPrincipal;
                    f2.WindowState = FormWindowState.Maximized;
                    f2.Show();
                    IntPtr sd = FindWindow(null, parameters[0]);
                    removeBorders(sd);
                    SetParent(sd, f2.Handle);
                    MoveWindow(sd, 0, 0, f2.Width, f2.Height, true);
                    break;

                case "message.integration.showMessage":
                    MessageBox.Show(parameters[0]);
                    break;
            }

            //All components methods
            switch (msg)
            {
                // Shows a registered object, trying it first as a WinForms Control and then as a
                // RibbonControl; if neither cast works, nothing happens.
                case "message.components.all.show":
                    po = findComponent(parameters[0]);
                    if (po != null)
                    {
                        try
                        {
                            ((Control)po.obj).Show();
                            ((Control)po.obj).Visible = true;
                            // Forms are also raised above their siblings so a shown MDI child ends
                            // up on top.
                            if (po.obj is Form)
                            {
                                ((Form)po.obj).BringToFront();
                            }
                        }
                        catch
                        {
                            try
                            {
                                ((RibbonControl)po.obj).Show();
                                ((RibbonControl)po.obj).Visible = true;
                            }
                            catch
                            {

                            }
                        }
                    }
                    break;
                // Hides a registered object with the same Control then RibbonControl fallback as
                // show.
                case "message.components.all.hide":
                    po = findComponent(parameters[0]);
                    if (po != null)
                    {
                        try
                        {
                            ((Control)po.obj).Hide();
                            ((Control)po.obj).Visible = false;
                        }
                        catch
                        {
                            try
                            {
                                ((RibbonControl)po.obj).Hide();
                                ((RibbonControl)po.obj).Visible = false;
                            }
                            catch
                            {

                            }
                        }
                    }
                    break;

                // Disposes a registered object with the same fallback, and its registry entry
                // remains.
                case "message.components.all.destroy":
                    po = findComponent(parameters[0]);
                    if (po != null)
                    {
                        try
                        {
                            ((Control)po.obj).Dispose();
                        }
                        catch
                        {
                            try
                            {
                                ((RibbonControl)po.obj).Dispose();
                            }
                            catch
                            {

                            }
                        }
                    }
                    break;
            }

            //Forms and Windows
            switch (msg)
            {
                // Fields: 0 is the name, then width, height, top, left and title. The form starts
                // hidden and appears only on a show or showOnMainForm message.
                case "message.components.form.create":
                    frm = new XtraForm();
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], frm, sender));
                    frm.Tag = pluginsComponents[pluginsComponents.Count - 1];
                    frm.Width = Convert.ToInt32(parameters[1]);
                    frm.Height = Convert.ToInt32(parameters[2]);
                    frm.Top = Convert.ToInt32(parameters[3]);
                    frm.Left = Convert.ToInt32(parameters[4]);
                    frm.Text = parameters[5];
                    frm.Hide();
                    break;

                // Turns a registered XtraForm into a maximized MDI child of the main form and
                // raises it; names registered for other object types are ignored.
                case "message.components.form.showOnMainForm":
                    po = findComponent(parameters[0]);
                    if (po != null && po.obj is XtraForm)
                    {
                        if (po.name == parameters[0])
                        {
                            frm = (XtraForm)po.obj;
                            frm.MdiParent = formPrincipal;
                            frm.WindowState = FormWindowState.Maximized;
                            frm.Show();
                            frm.BringToFront();
                        }
                    }
                    break;

                // Sets the title of a registered XtraForm; other types are ignored.
                case "message.components.form.changeTitle":
                    po = findComponent(parameters[0]);
                    if (po != null && po.obj is XtraForm)
                    {
                        if (po.name == parameters[0])
                        {
                            ((XtraForm)po.obj).Text = parameters[1];
                        }
                    }
                    break;

                // Field order is width, height, top, left, the same as in form.create.
                case "message.components.form.changeSizeAndPos":
                    po = findComponent(parameters[0]);
                    if (po != null && po.obj is XtraForm)
                    {
                        if (po.name == parameters[0])
                        {
                            frm = (XtraForm)po.obj;
                            frm.Width = Convert.ToInt32(parameters[1]);
                            frm.Height = Convert.ToInt32(parameters[2]);
                            frm.Top = Convert.ToInt32(parameters[3]);
                            frm.Left = Convert.ToInt32(parameters[4]);
                        }
                    }
                    break;
            }

            //button
            switch (msg)
            {
                // Fields: 0 is the name, 1 is the parent name, then width, height, top, left and
                // caption. The parent is tried as a Panel and then as a Form, so an XtraForm from
                // form.create works.
                case "message.components.button.create":
                    btn = new Button();
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], btn, sender));
                    btn.Tag = pluginsComponents[pluginsComponents.Count - 1];
                    btn.Width = Convert.ToInt32(parameters[2]);
                    btn.Height = Convert.ToInt32(parameters[3]);
                    btn.Top = Convert.ToInt32(parameters[4]);
                    btn.Left = Convert.ToInt32(parameters[5]);
                    btn.Text = parameters[6];
                    // If no component has the parent name, the button is still registered but not
                    // placed in any container.
                    po = findComponent(parameters[1]);
                    if (po != null)
                    {
                        try
                        {
                            ((Panel)po.obj).Controls.Add(btn);
                        }
                        catch
                        {
                            try
                            {
                                ((Form)po.obj).Controls.Add(btn);
                            }
                            catch
                            {

                            }
                        }
                    }
                    // Clicks go to NormalItemClick, which uses the Tag set above to send the name
                    // back to the plugin.
                    btn.Click += NormalItemClick;
                    break;

                // The name must be registered and hold a Button: findComponent returning null, or
                // another type, makes this line throw.
                case "message.components.button.setSizeAndpos":
                    btn = (Button)findComponent(parameters[0]).obj;
                    btn.Width = Convert.ToInt32(parameters[1]);
                    btn.Height = Convert.ToInt32(parameters[2]);
                    btn.Top = Convert.ToInt32(parameters[3]);
                    btn.Left = Convert.ToInt32(parameters[4]);
                    break;

                case "message.components.button.setText":
                    btn = (Button)findComponent(parameters[0]).obj;
                    btn.Text = parameters[1];
                    break;
            }

            //label
            switch (msg)
            {
                // Same field layout and parent lookup as button.create, with field 6 as the label
                // text.
                case "message.components.label.create":
                    lb = new Label();
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], lb, sender));
                    lb.Tag = pluginsComponents[pluginsComponents.Count - 1];
                    // AutoSize is turned off so the width and height sent by the plugin are kept
                    // and not recomputed from the text.
                    lb.AutoSize = false;
                    lb.Width = Convert.ToInt32(parameters[2]);
                    lb.Height = Convert.ToInt32(parameters[3]);
                    lb.Top = Convert.ToInt32(parameters[4]);
                    lb.Left = Convert.ToInt32(parameters[5]);
                    lb.Text = parameters[6];
                    po = findComponent(parameters[1]);
                    if (po != null)
                    {
                        try
                        {
                            ((Panel)po.obj).Controls.Add(lb);
                        }
                        catch
                        {
                            try
                            {
                                ((Form)po.obj).Controls.Add(lb);
                            }
                            catch
                            {

                            }
                        }
                    }
                    // A label click reaches NormalItemClick but matches neither of its type
                    // checks, so no message is sent.
                    lb.Click += NormalItemClick;
                    break;

                case "message.components.label.setSizeAndpos":
                    lb = (Label)findComponent(parameters[0]).obj;
                    lb.Width = Convert.ToInt32(parameters[1]);
                    lb.Height = Convert.ToInt32(parameters[2]);
                    lb.Top = Convert.ToInt32(parameters[3]);
                    lb.Left = Convert.ToInt32(parameters[4]);
                    break;

                case "message.components.label.setText":
                    lb = (Label)findComponent(parameters[0]).obj;
                    lb.Text = parameters[1];
                    break;

                // Fields: name, font name, size, bold, italic, then an HTML colour such as #FF0000
                // or Red, read by ColorTranslator.FromHtml.
                case "message.components.label.setFont":
                    lb = (Label)findComponent(parameters[0]).obj;
                    lb.Font = getFont(parameters[1], parameters[2], parameters[3], parameters[4]);
                    lb.ForeColor = ColorTranslator.FromHtml(parameters[5]);
                    break;
            }

            //Input
            switch (msg)
            {
                // Same layout as button.create, plus field 7 as the multiline flag; no click
                // handler is attached to inputs.
                case "message.components.input.create":
                    tb = new TextBox();
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], tb, sender));
                    tb.Tag = pluginsComponents[pluginsComponents.Count - 1];

                    // Unlike getFont, this flag is lower-cased first, so TRUE also enables
                    // multiline.
                    if (parameters[7] == "1" || parameters[7].ToLower() == "true")
                        tb.Multiline = true;

                    tb.Width = Convert.ToInt32(parameters[2]);
                    tb.Height = Convert.ToInt32(parameters[3]);
                    tb.Top = Convert.ToInt32(parameters[4]);
                    tb.Left = Convert.ToInt32(parameters[5]);
                    tb.Text = parameters[6];
                    po = findComponent(parameters[1]);
                    if (po != null)
                    {
                        try
                        {
                            ((Panel)po.obj).Controls.Add(tb);
                        }
                        catch
                        {
                            try
                            {
                                ((Form)po.obj).Controls.Add(tb);
                            }
                            catch
                            {

                            }
                        }
                    }
                    break;

                case "message.components.input.setSizeAndpos":
                    tb = (TextBox)findComponent(parameters[0]).obj;
                    tb.Width = Convert.ToInt32(parameters[1]);
                    tb.Height = Convert.ToInt32(parameters[2]);
                    tb.Top = Convert.ToInt32(parameters[3]);
                    tb.Left = Convert.ToInt32(parameters[4]);
                    break;

                case "message.components.input.setText":
                    tb = (TextBox)findComponent(parameters[0]).obj;
                    tb.Text = parameters[1];
                    break;

                // Replies to the plugin that asked with the text prefixed by a semicolon.
                case "message.components.input.getText":
                    tb = (TextBox)findComponent(parameters[0]).obj;
                    sender.sendMessage("message.components.input.getTextResult", ";" + tb.Text);
                    break;

                case "message.components.input.setFont":
                    tb = (TextBox)findComponent(parameters[0]).obj;
                    tb.Font = getFont(parameters[1], parameters[2], parameters[3], parameters[4]);
                    tb.ForeColor = ColorTranslator.FromHtml(parameters[5]);
                    break;
            }

            //ComboBox
            switch (msg)
            {
                // Same first seven fields as the other creators, then an item count in field 7
                // followed by that many item strings.
                case "message.components.combobox.create":
                    cb = new ComboBox();
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], cb, sender));
                    cb.Tag = pluginsComponents[pluginsComponents.Count - 1];

                    cb.Width = Convert.ToInt32(parameters[2]);
                    cb.Height = Convert.ToInt32(parameters[3]);
                    cb.Top = Convert.ToInt32(parameters[4]);
                    cb.Left = Convert.ToInt32(parameters[5]);
                    // For example a count of 3 reads items from parameters[8], [9] and [10]; there
                    // must be at least 8 + count fields.
                    int c = Convert.ToInt32(parameters[7]);
                    for(int i = 0; i < c; i++)
                    {
                        cb.Items.Add(parameters[8 + i]);
                    }
                    // The text is set after the item list is filled.
                    cb.Text = parameters[6];
                    po = findComponent(parameters[1]);
                    if (po != null)
                    {
                        try
                        {
                            ((Panel)po.obj).Controls.Add(cb);
                        }
                        catch
                        {
                            try
                            {
                                ((Form)po.obj).Controls.Add(cb);
                            }
                            catch
                            {

                            }
                        }
                    }
                    break;
            }

            //Image
            switch (msg)
            {
                // Same layout as button.create with field 6 as the image location, loaded
                // synchronously by PictureBox.Load.
                case "message.components.image.create":
                    pc = new PictureBox();
                    pluginsComponents.Add(new pluginObjectContainer(parameters[0], pc, sender));
                    pc.Tag = pluginsComponents[pluginsComponents.Count - 1];

                    pc.Width = Convert.ToInt32(parameters[2]);
                    pc.Height = Convert.ToInt32(parameters[3]);
                    pc.Top = Convert.ToInt32(parameters[4]);
                    pc.Left = Convert.ToInt32(parameters[5]);
                    pc.Load(parameters[6]);
                    po = findComponent(parameters[1]);
                    if (po != null)
                    {
                        try
                        {
                            ((Panel)po.obj).Controls.Add(pc);
                        }
                        catch
                        {
                            try
                            {
                                ((Form)po.obj).Controls.Add(pc);
                            }
                            catch
                            {

                            }
                        }
                    }
                    // Image clicks are reported through NormalItemClick as an ImageClickEvent.
                    pc.Click += NormalItemClick;
                    break;
            }
        }

        /// <summary>
        /// Reports a ribbon button click to the plugin that created it, using the registry entry
        /// stored in the item's Tag.
        /// </summary>
        private void DevExpressItemClick(object sender, ItemClickEventArgs e)
        {
            pluginObjectContainer p = (pluginObjectContainer)((BarButtonItem)e.Item).Tag;
            if (e.Item is BarButtonItem)
                p.plugin.sendMessage("message.integration.ButtonInSessionGroupClickEvent", ";" + p.name);
        }

        /// <summary>
        /// Reports clicks on plugin-created controls; the registry entry in the control's Tag gives
        /// the owning plugin and the name to send.
        /// </summary>
        private void NormalItemClick(object sender, EventArgs e)
        {
            pluginObjectContainer p = (pluginObjectContainer)((Control)sender).Tag;
            // Only buttons and images send an event; the message name depends on the control type.
            if (sender is Button)
                p.plugin.sendMessage("message.integration.ButtonClickEvent", ";" + p.name);
            if (sender is PictureBox)
                p.plugin.sendMessage("message.integration.ImageClickEvent", ";" + p.name);
        }

        /// <summary>
        /// Sends the message once to every loaded add-on, whether or not it has components.
        /// </summary>
        private void broadCastmessage(string msg, string rawparameters)
        {
            // Plugins receive the message in load order.
            for (int i = 0; i < plugins.Count; i++)
            {
                plugins[i].sendMessage(msg, rawparameters);
            }
        }

        /// <summary>
        /// Tells every plugin to take part in a backup at the given URI.
        /// </summary>
        public void notifyBackup(string uri)
        {
            broadCastmessage("message.system.createBackup", ";" + uri);
        }

        /// <summary>
        /// Tells every plugin to restore from the backup at the given URI.
        /// </summary>
        public void notifyRestoreBackup(string uri)
        {
           broadCastmessage("message.system.restoreBackup", ";" + uri);
        }
    }
}
