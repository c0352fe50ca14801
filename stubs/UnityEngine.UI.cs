// Stand-in for Unity's UI: Scaling uses none of it.
namespace UnityEngine.UI
{
}
