// Stand-in for the vlc.net wrapper around libvlc, whose native libraries and plugins are not here.
// It keeps the names MivoTo calls: it is made with the plugin folder, given a window to render
// into, plays a file and stops. It decodes and renders nothing.
namespace vlc.net
{
    public class VlcPlayer
    {
        public VlcPlayer(string pluginPath)
        {
        }

        public string PlayingFile { get; private set; }

        public void SetRenderWindow(int wndHandle)
        {
        }

        public void PlayFile(string filePath)
        {
            PlayingFile = filePath;
        }

        public void Stop()
        {
            PlayingFile = null;
        }
    }
}
