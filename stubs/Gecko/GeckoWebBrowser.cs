// Stand-in for GeckoFX, the Gecko browser control in which the stop forms show their map page.
// The engine (xulrunner) is a renderer and is not on these machines: this control runs no script
// and draws no page. It takes the navigations the forms make (the page, then the `javascript:`
// calls), shows the page's address, raises DocumentCompleted once the page is "loaded", and keeps
// the listeners the forms add for the messages the page posts.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gecko.Events;

namespace Gecko
{
    /// <summary>XPCOM start-up: there is no engine to load.</summary>
    public static class Xpcom
    {
        public static void Initialize(string binDirectory)
        {
        }
    }

    public class GeckoWebBrowser : Control
    {
        private readonly Dictionary<string, List<Action<string>>> _ouvintes = new Dictionary<string, List<Action<string>>>();
        private bool _paginaPendente;

        public event EventHandler<GeckoDocumentCompletedEventArgs> DocumentCompleted;

        /// <summary>
        /// A <c>javascript:</c> address is a call on the page: no script runs here. Any other address
        /// loads a page, which completes once the control can show it (as the real browser
        /// completes after the navigation returns, so a handler added just after still hears it).
        /// </summary>
        public void Navigate(string url)
        {
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                return;
            Text = url;
            _paginaPendente = true;
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)CompletarPagina);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_paginaPendente)
                BeginInvoke((MethodInvoker)CompletarPagina);
        }

        private void CompletarPagina()
        {
            if (!_paginaPendente)
                return;
            _paginaPendente = false;
            DocumentCompleted?.Invoke(this, new GeckoDocumentCompletedEventArgs());
        }

        /// <summary>Registers a listener for the messages of type <paramref name="eventName"/> the page posts.</summary>
        public void AddMessageEventListener(string eventName, Action<string> action)
        {
            if (!_ouvintes.ContainsKey(eventName))
                _ouvintes[eventName] = new List<Action<string>>();
            _ouvintes[eventName].Add(action);
        }

        /// <summary>
        /// What the page does when it posts a message (on a click, say): each listener of that
        /// message type gets its text.
        /// </summary>
        public void PostMessage(string eventName, string message)
        {
            List<Action<string>> ouvintes;
            if (_ouvintes.TryGetValue(eventName, out ouvintes))
                foreach (var ouvinte in ouvintes)
                    ouvinte(message);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}

namespace Gecko.Events
{
    public class GeckoDocumentCompletedEventArgs : EventArgs
    {
    }
}
