// Stand-in for Unity's UI controls (the engine can't run here): each keeps the state that the scripts set.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public Color color = new Color(0, 0, 0);
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        Sprite _overrideSprite;
        // Shown in place of sprite when set; reads back the sprite shown.
        public Sprite overrideSprite { get => _overrideSprite ?? sprite; set => _overrideSprite = value; }
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }
}

// Stand-in for Unity's event system interfaces: the start program delivers drags and releases.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
