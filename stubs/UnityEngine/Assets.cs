// Stand-in for Unity's asset types: TextAsset, Sprite, Texture2D, AudioClip, AnimationClip (blank placeholders).
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset()
        {
        }

        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; internal set; } = "";

        public byte[] bytes
        {
            // The UTF-8 encoding of text; Unity's bytes are the asset file's raw content, which
            // need not be text.
            get { return System.Text.Encoding.UTF8.GetBytes(text); }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; internal set; }
        public Texture2D texture { get; internal set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, name = texture == null ? "" : texture.name };
        }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class AnimationClip : Object
    {
        public float length { get; internal set; } = 1f;
    }
}
