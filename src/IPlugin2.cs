using System.Threading.Tasks;

namespace Obsalin
{
    /// <summary>What the host calls on a plugin.</summary>
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }
}
