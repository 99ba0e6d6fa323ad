// Stand-in for the Flash Player ActiveX control (AxShockwaveFlashObjects), which exists only on
// Windows with Flash installed. A plain control that keeps the names MivoTo calls: Movie, Play and
// Stop. It plays nothing.
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        public string Movie { get; set; }

        public bool Playing { get; private set; }

        public void Play()
        {
            Playing = true;
        }

        public void Stop()
        {
            Playing = false;
        }
    }
}
