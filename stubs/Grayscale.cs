// Stand-in for Standard Assets' Grayscale image effect: the main camera enables it; nothing is rendered.
namespace UnityStandardAssets.ImageEffects
{
	public class Grayscale : UnityEngine.MonoBehaviour { }
}
