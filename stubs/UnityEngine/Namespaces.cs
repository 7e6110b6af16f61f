// Stand-in for the Unity engine: namespaces that the scripts only name in their using lines.
namespace UnityEngine.UI { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Purchasing { }
