// Stand-in for memoQ's MemoQ.Addins.Common.Framework: the module interface through which memoQ starts a plug-in.
namespace MemoQ.Addins.Common.Framework
{
    public interface IModuleEnvironment
    {
    }

    public interface IModule
    {
        bool IsActivated { get; }
        void Initialize(IModuleEnvironment env);
        void Cleanup();
    }
}
