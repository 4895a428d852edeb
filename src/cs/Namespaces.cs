// Namespaces the code imports with using lines; no type of theirs is used.
namespace Debugger
{
}

namespace UnityExtension
{
}

namespace UnityEngine.Sprites
{
}
