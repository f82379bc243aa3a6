// Stand-in for the host program's applet contract (DalleTia.Interfaces), which can't be had here.
// Only the member the host calls on this applet.
namespace DalleTia.Interfaces
{
    public interface IKoryaAppletInterface
    {
        void SetCommandParam(int lCommand, string strCommand, string strLanguagePair, string strStyleName);
    }
}
