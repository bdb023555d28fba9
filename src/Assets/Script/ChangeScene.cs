/*
 * Button handlers that each load one scene by build index (ToA through ToI map to indices 2 to 10
 * in order) and then set Time.timeScale to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ChangeScene : MonoBehaviour
{
    public void ToA()
    {
        SceneManager.LoadScene(2);
        // Time.timeScale is a global that survives scene loads, so this undoes a 0 left by a pause
        // or finish screen.
        Time.timeScale = 1;
    }
    public void ToB()
    {
        SceneManager.LoadScene(3);
        Time.timeScale = 1;
    }
    public void ToC()
    {
        SceneManager.LoadScene(4);
        Time.timeScale = 1;
    }
    public void ToD()
    {
        SceneManager.LoadScene(5);
        Time.timeScale = 1;
    }
    public void ToE()
    {
        SceneManager.LoadScene(6);
        Time.timeScale = 1;
    }
    public void ToF()
    {
        SceneManager.LoadScene(7);
        Time.timeScale = 1;
    }
    public void ToG()
    {
        SceneManager.LoadScene(8);
        Time.timeScale = 1;
    }
    public void ToH()
    {
        SceneManager.LoadScene(9);
        Time.timeScale = 1;
    }
    public void ToI()
    {
        SceneManager.LoadScene(10);
        Time.timeScale = 1;
    }
}
