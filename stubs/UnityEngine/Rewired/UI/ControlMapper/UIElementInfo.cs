// Stand-in for Rewired.UI.ControlMapper.UIElementInfo (Rewired Control Mapper): a UI element's info component.
using UnityEngine;

namespace Rewired.UI.ControlMapper
{
    public abstract class UIElementInfo : MonoBehaviour
    {
    }
}
