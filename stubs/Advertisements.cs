// Stand-in for the engine's ads service, which is not rebuilt here: play.cs only imports this
// namespace and calls nothing of it, so the namespace alone stands here.
namespace UnityEngine.Advertisements { }
