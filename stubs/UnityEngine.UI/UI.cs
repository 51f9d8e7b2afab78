// Stand-in for Unity's UI package (UnityEngine.UI): Text, Image and RawImage as plain holders of what
// they would draw. A button's handler is a plain public call of the script it names.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic { }

    public class RawImage : Graphic
    {
        public Texture texture;
    }
}
