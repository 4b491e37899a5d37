// A plain stand-in for FinalIK's spider controller, which the scripts only switch on and off.
namespace RootMotion.FinalIK.Demos
{
    public class MechSpiderController : UnityEngine.MonoBehaviour
    {
    }
}
