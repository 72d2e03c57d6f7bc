/*
 * Button element hidden from Unity's Add Component menu by the empty path.
 */
namespace Rewired.UI.ControlMapper
{
    [UnityEngine.AddComponentMenu("")]
    public class ButtonInfo : UIElementInfo
    {
    }
}
