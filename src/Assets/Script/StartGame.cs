/*
 * Button handlers: action loads build index 1 at normal time scale, and leave quits the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class StartGame : MonoBehaviour
{
    public void action()
    {
        SceneManager.LoadScene(1);
        Time.timeScale = 1;
    }
    public void leave()
    {
        Application.Quit();
    }
}
