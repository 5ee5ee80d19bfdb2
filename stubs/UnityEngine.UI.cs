// Stand-in for Unity's UI package (part of the Unity engine, which is not rebuilt here): the
// members that src/ calls, holding what a player would see.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    // Its image is the Image on the same object, as a scene would set it.
    public class Button : MonoBehaviour
    {
        public Image image => GetComponent<Image>();
    }
}
