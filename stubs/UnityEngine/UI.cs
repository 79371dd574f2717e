// Stand-in for the Unity engine's UnityEngine.UI namespace: FinishPanalClass imports it and uses nothing from it.
namespace UnityEngine.UI { }
