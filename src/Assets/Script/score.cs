/*
 * Times a level and runs its pause and win screens for the object it is attached to. Each frame
 * Update either advances texttime through Updatetime or, once toutch is set, freezes time and
 * shows the win screen. Holding Escape pauses and shows the replay and menu buttons.
 * OnCollisionEnter2D sets toutch when the object hits a collider tagged Finish, and toutch is the
 * flag that links the collision to Update. The public methods are button handlers that load scenes
 * by build index or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class score : MonoBehaviour
{
    /// <summary>
    /// UI label that Updatetime rewrites each frame with a minutes prefix and a seconds string.
    /// </summary>
    [SerializeField] private Text time;
    /// <summary>
    /// The replay and menu buttons are shown together on pause and on win, and hidden together on
    /// resume.
    /// </summary>
    [SerializeField] private GameObject replaybutton;
    /// <summary>
    /// Message label: it holds the win sentence with texttime, or is empty during an Escape pause.
    /// </summary>
    [SerializeField] private Text youwon;
    [SerializeField] private GameObject menubutton;
    /// <summary>
    /// Extra object revealed only on the win screen, never on pause.
    /// </summary>
    [SerializeField] private GameObject HidenScene;
    /// <summary>
    /// Elapsed level time in seconds. It grows by scaled Time.deltaTime, so it stops while
    /// timeScale is 0 and then holds the finishing time.
    /// </summary>
    public float texttime;
    /// <summary>
    /// True after touching a Finish-tagged collider. While it is set, Update skips the clock and
    /// keeps re-showing the win screen.
    /// </summary>
    public bool toutch;
    // Update is called once per frame
    void Update()
    {
        if (toutch == false)
        {
            Updatetime();
        }
        else
        {
            // This runs on every Update while won, so the win text set here replaces the one from
            // OnCollisionEnter2D on the next Update; this version has a line break.
            Time.timeScale = 0;
            replaybutton.SetActive(true);
            menubutton.SetActive(true);
            HidenScene.SetActive(true);
            youwon.text = "你成功了!\n 你只用了" + texttime.ToString() + "秒";
        }
        // GetKey is true only while Escape is held, so the pause lasts only as long as the key is
        // down. Once it is released, play resumes on the next frame unless the level is won. The
        // message is cleared so only the buttons show, which also blanks the win message on frames
        // where Escape is held.
        if (Input.GetKey(KeyCode.Escape))
        {
            Time.timeScale = 0;
            replaybutton.SetActive(true);
            youwon.text = "";
            menubutton.SetActive(true);
        }
        else if (toutch == false)
        {
            // This is reached only when the level is not won and Escape is up. It undoes the pause
            // every frame, so a timeScale of 0 from Escape does not persist.
            Time.timeScale = 1;
            replaybutton.SetActive(false);
            menubutton.SetActive(false);
            toutch = false;
        }
    }
    /// <summary>
    /// Formats texttime as a two-digit minute prefix plus the leftover seconds, picking the
    /// 60-second band it falls in. For example, 75.5 lands in the 60–120 band and shows "01:"
    /// followed by 15.5. The bounds are strict, so at exactly 60, 120 and so on no branch matches
    /// and the label keeps the previous frame's text. Seconds come from float ToString, so they are
    /// not padded to two digits.
    /// </summary>
    void Updatetime()
    {
        texttime += Time.deltaTime;
        // Under a minute, the whole of texttime is the seconds part; for example, 42.3 shows "00:"
        // followed by 42.3.
        if (texttime < 60)
        {
            time.text = "00:" + texttime.ToString();
        }
        else if (texttime > 60 && texttime < 120)
        {
            time.text = "01:" + ((texttime - 60)).ToString();
        }
        else if (texttime > 120 && texttime < 180)
        {
            time.text = "02:" + ((texttime - 120)).ToString();
        }
        else if (texttime > 180 && texttime < 240)
        {
            time.text = "03:" + ((texttime - 180)).ToString();
        }
        else if (texttime > 240 && texttime < 300)
        {
            time.text = "04:" + ((texttime - 240)).ToString();
        }
        else if (texttime > 300 && texttime < 360)
        {
            time.text = "05:" + ((texttime - 300)).ToString();
        }
        else if (texttime > 360 && texttime < 420)
        {
            time.text = "06:" + ((texttime - 360)).ToString();
        }
        else if (texttime > 420 && texttime < 480)
        {
            time.text = "07:" + ((texttime - 420)).ToString();
        }
        else if (texttime > 480 && texttime < 540)
        {
            time.text = "08:" + ((texttime - 480)).ToString();
        }
        else if (texttime > 540 && texttime < 600)
        {
            time.text = "09:" + ((texttime - 540)).ToString();
        }
        else if (texttime > 600 && texttime < 660)
        {
            time.text = "10:" + ((texttime - 600)).ToString();
        }
        else if (texttime > 660 && texttime < 720)
        {
            time.text = "11:" + ((texttime - 660)).ToString();
        }
        else if (texttime > 720 && texttime < 780)
        {
            time.text = "12:" + ((texttime - 720)).ToString();
        }
        else if (texttime > 780 && texttime < 840)
        {
            time.text = "13:" + ((texttime - 780)).ToString();
        }
        else if (texttime > 840 && texttime < 900)
        {
            time.text = "14:" + ((texttime - 840)).ToString();
        }
        else if (texttime > 900 && texttime < 960)
        {
            time.text = "15:" + ((texttime - 900)).ToString();
        }
        else if (texttime > 960 && texttime < 1020)
        {
            time.text = "16:" + ((texttime - 960)).ToString();
        }
        else if (texttime > 1020 && texttime < 1080)
        {
            time.text = "17:" + ((texttime - 1020)).ToString();
        }
        else if (texttime > 1080 && texttime < 1140)
        {
            time.text = "18:" + ((texttime - 1080)).ToString();
        }
        else if (texttime > 1140 && texttime < 1200)
        {
            time.text = "19:" + ((texttime - 1140)).ToString();
        }
        else if (texttime > 1200 && texttime < 1260)
        {
            time.text = "20:" + ((texttime - 1200)).ToString();
        }
        else if (texttime > 1260 && texttime < 1320)
        {
            time.text = "21:" + ((texttime - 1260)).ToString();
        }
        else if (texttime > 1320 && texttime < 1380)
        {
            time.text = "22:" + ((texttime - 1320)).ToString();
        }
        else if (texttime > 1380 && texttime < 1440)
        {
            time.text = "23:" + ((texttime - 1380)).ToString();
        }
        else if (texttime > 1440 && texttime < 1500)
        {
            time.text = "24:" + ((texttime - 1440)).ToString();
        }
        else if (texttime > 1500 && texttime < 1560)
        {
            time.text = "25:" + ((texttime - 1500)).ToString();
        }
        else if (texttime > 1560 && texttime < 1620)
        {
            time.text = "26:" + ((texttime - 1560)).ToString();
        }
        else if (texttime > 1620 && texttime < 1680)
        {
            time.text = "27:" + ((texttime - 1620)).ToString();
        }
        else if (texttime > 1680 && texttime < 1740)
        {
            time.text = "28:" + ((texttime - 1680)).ToString();
        }
        else if (texttime > 1740 && texttime < 1800)
        {
            time.text = "29:" + ((texttime - 1740)).ToString();
        }
        else if (texttime > 1800 && texttime < 1860)
        {
            time.text = "30:" + ((texttime - 1800)).ToString();
        }
        else if (texttime > 1860 && texttime < 1920)
        {
            time.text = "31:" + ((texttime - 1860)).ToString();
        }
        else if (texttime > 1920 && texttime < 1980)
        {
            time.text = "32:" + ((texttime - 1920)).ToString();
        }
        else if (texttime > 1980 && texttime < 2040)
        {
            time.text = "33:" + ((texttime - 1980)).ToString();
        }
        else if (texttime > 2040 && texttime < 2100)
        {
            time.text = "34:" + ((texttime - 2040)).ToString();
        }
        else if (texttime > 2100 && texttime < 2160)
        {
            time.text = "35:" + ((texttime - 2100)).ToString();
        }
        else if (texttime > 2160 && texttime < 2220)
        {
            time.text = "36:" + ((texttime - 2160)).ToString();
        }
        else if (texttime > 2220 && texttime < 2280)
        {
            time.text = "37:" + ((texttime - 2220)).ToString();
        }
        else if (texttime > 2280 && texttime < 2340)
        {
            time.text = "38:" + ((texttime - 2280)).ToString();
        }
        else if (texttime > 2340 && texttime < 2400)
        {
            time.text = "39:" + ((texttime - 2340)).ToString();
        }
        else if (texttime > 2400 && texttime < 2460)
        {
            time.text = "40:" + ((texttime - 2400)).ToString();
        }
        else if (texttime > 2460 && texttime < 2520)
        {
            time.text = "41:" + ((texttime - 2460)).ToString();
        }
        else if (texttime > 2520 && texttime < 2580)
        {
            time.text = "42:" + ((texttime - 2520)).ToString();
        }
        else if (texttime > 2580 && texttime < 2640)
        {
            time.text = "43:" + ((texttime - 2580)).ToString();
        }
        else if (texttime > 2640 && texttime < 2700)
        {
            time.text = "44:" + ((texttime - 2640)).ToString();
        }
        else if (texttime > 2700 && texttime < 2760)
        {
            time.text = "45:" + ((texttime - 2700)).ToString();
        }
        else if (texttime > 2760 && texttime < 2820)
        {
            time.text = "46:" + ((texttime - 2760)).ToString();
        }
        else if (texttime > 2820 && texttime < 2880)
        {
            time.text = "47:" + ((texttime - 2820)).ToString();
        }
        else if (texttime > 2880 && texttime < 2940)
        {
            time.text = "48:" + ((texttime - 2880)).ToString();
        }
        else if (texttime > 2940 && texttime < 3000)
        {
            time.text = "49:" + ((texttime - 2940)).ToString();
        }
        else if (texttime > 3000 && texttime < 3060)
        {
            time.text = "50:" + ((texttime - 3000)).ToString();
        }
        else if (texttime > 3060 && texttime < 3120)
        {
            time.text = "51:" + ((texttime - 3060)).ToString();
        }
        else if (texttime > 3120 && texttime < 3180)
        {
            time.text = "52:" + ((texttime - 3120)).ToString();
        }
        else if (texttime > 3180 && texttime < 3240)
        {
            time.text = "53:" + ((texttime - 3180)).ToString();
        }
        else if (texttime > 3240 && texttime < 3300)
        {
            time.text = "54:" + ((texttime - 3240)).ToString();
        }
        else if (texttime > 3300 && texttime < 3360)
        {
            time.text = "55:" + ((texttime - 3300)).ToString();
        }
        else if (texttime > 3360 && texttime < 3420)
        {
            time.text = "56:" + ((texttime - 3360)).ToString();
        }
        else if (texttime > 3420 && texttime < 3480)
        {
            time.text = "57:" + ((texttime - 3420)).ToString();
        }
        else if (texttime > 3480 && texttime < 3540)
        {
            time.text = "58:" + ((texttime - 3480)).ToString();
        }
        else if (texttime > 3540 && texttime < 3600)
        {
            time.text = "59:" + ((texttime - 3540)).ToString();
        }
        else if (texttime > 3600 && texttime < 3660)
        {
            // This is the last band. Past 3660 seconds no branch matches and the label stops
            // changing.
            time.text = "60:" + ((texttime - 3600)).ToString();
        }
    }
    /// <summary>
    /// Unity's 2D physics calls this when this object's collider starts touching another. A Finish
    /// tag ends the level, and any other collision clears toutch and sets normal speed.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Finish")
        {
            // Freezes physics and the clock so texttime holds the finishing time shown in the
            // message.
            Time.timeScale = 0;
            toutch = true;
            replaybutton.SetActive(true);
            menubutton.SetActive(true);
            HidenScene.SetActive(true);
            youwon.text = "你成功了! 你只用了" + texttime.ToString() + "秒";
        }
        else { Time.timeScale = 1; toutch = false; }
    }
    /// <summary>
    /// Reloads build index 1 with toutch cleared. Unlike StartGame.action, it does not reset
    /// Time.timeScale, which persists across scene loads, so it stays 0 when called from the pause
    /// or win screen.
    /// </summary>
    public void action()
    {
        SceneManager.LoadScene(1);
        toutch = false;
    }
    /// <summary>
    /// Loads build index 0 without touching Time.timeScale, so a pause or win freeze carries into
    /// that scene.
    /// </summary>
    public void menu()
    {
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Application.Quit ends a built player; in the editor it has no effect.
    /// </summary>
    public void leave()
    {
        Application.Quit();
    }
    /// <summary>
    /// Loads build index 5, the same scene as ChangeScene.ToD, again without resetting
    /// Time.timeScale.
    /// </summary>
    public void ToHiden()
    {
        SceneManager.LoadScene(5);
    }
}
