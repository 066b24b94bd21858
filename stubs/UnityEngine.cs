// Stand-in for the Unity engine: only the types that Admob.cs uses.
using System;

namespace UnityEngine
{
    public class MonoBehaviour { }
    public class HideInInspectorAttribute : Attribute { }
}
namespace UnityEngine.UI { }
