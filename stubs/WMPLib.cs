// Stand-in for Windows Media Player's COM library (WMPLib), which exists only on Windows. It keeps
// the real API's names for the members MivoTo calls: the player takes a file in URL and its
// controls play and stop it. It decodes and sounds nothing.
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPlaying = 3
    }

    public class WindowsMediaPlayer
    {
        public WindowsMediaPlayer()
        {
            controls = new IWMPControls(this);
        }

        public string URL { get; set; }

        public IWMPControls controls { get; private set; }

        public WMPPlayState playState { get; internal set; }
    }

    public class IWMPControls
    {
        private readonly WindowsMediaPlayer player;

        internal IWMPControls(WindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void play()
        {
            player.playState = WMPPlayState.wmppsPlaying;
        }

        public void stop()
        {
            player.playState = WMPPlayState.wmppsStopped;
        }
    }
}
