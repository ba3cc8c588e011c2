// Stand-in for the scene-transition asset (KetosGames.SceneTransition): no fade, the load is handed on to SceneManager.
using UnityEngine.SceneManagement;

namespace KetosGames.SceneTransition
{
    public class SceneLoader
    {
        public static void LoadScene(string sceneName) => SceneManager.LoadScene(sceneName);
    }
}
