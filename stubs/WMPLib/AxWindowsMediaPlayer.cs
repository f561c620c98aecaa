// Stand-in for the Windows Media Player ActiveX control (AxWMPLib), which the stop form keeps
// hidden to play a stop's audio file. There is no ActiveX nor a media player here: the control
// takes the file to play by its URL and lets it go on close(); it plays no sound.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        /// <summary>The saved state of the ActiveX control, as the designer hands it from the form's resources.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>The file being played; empty once closed.</summary>
        public string URL { get; set; } = "";

        public void close()
        {
            URL = "";
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
