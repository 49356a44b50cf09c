// Stands in for Unity's UI namespace, which two scripts import and none uses.
namespace UnityEngine.UI {
	static class Namespace { }
}
