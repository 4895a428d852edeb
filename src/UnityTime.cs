// Named by a using directive (D2EntityData.cs); nothing is used from it.
namespace UnityTime
{
}
