// Stand-in for DOTween, MasterAudio and SgLib: the scripts import these namespaces but use nothing in
// them. A namespace reaches another assembly only through a type in it, hence one empty type each.
namespace DG.Tweening { internal static class Namespace { } }
namespace DarkTonic.MasterAudio { internal static class Namespace { } }
namespace SgLib { internal static class Namespace { } }
