// Stand-ins for namespaces that src/ names only in `using` lines: Unity's UI module and the
// MasterAudio plug-in. Nothing in them is called.
namespace UnityEngine.UI
{
}

namespace DarkTonic.MasterAudio
{
}
