// Stand-in for Unity's UI package (UnityEngine.UI): the Text type that the game's fields name.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
    }
}
