// The Unity stand-in's UI text.
namespace UnityEngine.UI {
    public class Text : Object {
        public string text;
    }
}
