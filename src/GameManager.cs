/*
 * Runs one driving level's interface: it switches the gameplay, pause, settings, game-over and
 * level-complete dialogs, counts down a level timer, tracks car health and plays horn and siren
 * clips. Pause and settings state lives in Time.timeScale, and NextBtn advances the shared
 * Preferences counters before loading the Loading scene. Damage and the timer running out both
 * lead to GameOver, while LevelComplete sets a flag that stops the countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
    public GameObject dailPause;
    public GameObject dailGamePlay;
    public GameObject dailGameOver;
    public GameObject dialLevelComplete;

    public GameObject pnWait;
    public GameObject pnSetting;
    public GameObject nextBtn;
    public GameObject hrnBtn;
    public GameObject sirenBtn;

    public RectTransform msnPanel;

    public Text gameMsgs;

    /// <summary>
    /// Where HideMsnBriefingNow moves the mission panel; orgPos, captured in Start, puts it back.
    /// </summary>
    Vector2 newPos = new Vector2(0, 1500);
    Vector2 orgPos;

    Image playerHealth;
    float currentHealth;
    float totalHealth;

    public AudioClip horn;
    public AudioClip siren;
    public AudioClip btnSound;

    AudioSource _audiosrc;

    /// <summary>
    /// Set in Awake so other scripts can reach this manager; if two wake in a scene, the last one
    /// wins.
    /// </summary>
    public static GameManager instance;

    bool isLevelComplete;

    int Minutes;
    int Seconds;
    public Text m_text;
    public float m_leftTime;

    private void Awake()
    {
        instance = this;
        TelneTroAds.Instance.HideBanner();
        TelneTroAds.Instance.ShowInterstitial();
        
    }
    void Start()
    {
        // Snaps the wait panel opaque, then fades it out over two seconds; the true flag makes
        // both ignore timeScale.
        pnWait.GetComponent<Image>().CrossFadeAlpha(1, 0, true);
        // timeScale persists across scene loads, so a pause left from an earlier scene would
        // otherwise freeze this one.
        Time.timeScale = 1f;
        pnWait.GetComponent<Image>().CrossFadeAlpha(0, 2, true);
        dailGamePlay.SetActive(true);

        currentHealth = 1f;
        totalHealth = 1f;

        orgPos = msnPanel.transform.position;
        _audiosrc = GetComponent<AudioSource>();
        
        StartCoroutine(HideMsnBrfLate());
    }

    IEnumerator HideMsnBrfLate()
    {
        // Scaled time: at timeScale 0 this wait stalls, and at the settings speed of 0.1 it takes
        // ten times longer.
        yield return new WaitForSeconds(10);
        HideMsnBriefingNow();
    }
    public void ShowMsnBriefing()
    {
        msnPanel.transform.position = orgPos;
        // Each call starts its own ten-second wait, so an earlier pending one can hide the panel
        // sooner.
        StartCoroutine(HideMsnBrfLate());
    }
    public void HideMsnBriefingNow()
    {
        msnPanel.transform.position = newPos;
    }
    public void BtnPause()
    {
        // Zero timeScale makes Time.deltaTime zero, so the countdown in Update stops while paused.
        Time.timeScale = 0f;
        dailPause.SetActive(true);
        dailGamePlay.SetActive(false);
        TelneTroAds.Instance.ShowBanner();
        TelneTroAds.Instance.ShowVideoAd();
    }
    public void BtnResume()
    {
        Time.timeScale = 1f;
        dailGamePlay.SetActive(true);
        dailPause.SetActive(false);
        TelneTroAds.Instance.HideBanner();
    }
    public void NextBtn()
    {
        dialLevelComplete.SetActive(false);
        pnWait.GetComponent<Image>().CrossFadeAlpha(1, 0, true);
        pnWait.SetActive(true);

        Preferences.Instance.Level++;

        // Unlocking stops at the number of levels: with 13 levels and UnlockLevel at 13, it stays
        // 13 while Level still advances.
        if (Preferences.Instance.UnlockLevel < FindObjectOfType<LevelManager>().Levels.Length)
        {
            Preferences.Instance.UnlockLevel++;
        }

        SceneManager.LoadScene("Loading");
        
    }
    public void BtnMainMenu()
    {
        pnWait.GetComponent<Image>().CrossFadeAlpha(1, 0, true);
        pnWait.SetActive(true);
        SceneManager.LoadScene("MainMenu");
    }
    public void GameOver()
    {
        // Once the dialog shows, further damage or the timer's end change nothing.
        if (dailGameOver.activeSelf) return;
        print("Game Over");
        dailGamePlay.SetActive(false);
        dailGameOver.SetActive(true);
        StartCoroutine(WaitGameOver());
    }

    IEnumerator WaitGameOver()
    {
        // A zero wait still resumes on a later frame, so the ads run after the dialog is switched
        // on.
        yield return new WaitForSeconds(0);
        
        pnWait.GetComponent<Image>().CrossFadeAlpha(1, 0, true);
        pnWait.SetActive(true);
        TelneTroAds.Instance.ShowBanner();
        TelneTroAds.Instance.ShowVideoAd();
    }
    public void BtnReplay()
    {
        SceneManager.LoadScene("Loading");
    }
    public void LevelComplete()
    {
        dailGamePlay.SetActive(false);
        dialLevelComplete.SetActive(true);
        isLevelComplete = true;
        
        // When Level equals 13 the Next button is hidden, so NextBtn can't be reached from this
        // dialog.
        if (Preferences.Instance.Level == 13)
        {
            nextBtn.SetActive(false);
        }
        
        StartCoroutine(WaitLevelComplete());
    }

    IEnumerator WaitLevelComplete()
    {
        yield return new WaitForSeconds(0);
        TelneTroAds.Instance.ShowBanner();
        TelneTroAds.Instance.ShowVideoAd();
    }
    public void BtnMoreGames()
    {
    }
    public void BtnRateGame()
    {
    }
    public void SettingBtn()
    {
        // Slows the game to a tenth of normal speed while settings are open; each of the three
        // choices below closes the panel and restores full speed.
        Time.timeScale = .1f;
        pnSetting.SetActive(true);
    }
    public void Steering()
    {
        pnSetting.SetActive(false);
        Time.timeScale = 1f;
    }
    public void Arrows()
    {
        pnSetting.SetActive(false);
        Time.timeScale = 1f;
    }
    public void Accelrometer()
    {
        pnSetting.SetActive(false);
        Time.timeScale = 1f;
    }
    public void DamagingCar(float damage)
    {
        // Health starts at 1; three hits of 0.4 leave -0.2 and end the game, and GameOver's guard
        // ignores later hits.
        currentHealth -= damage;
        if (currentHealth <= 0)
        {
            GameOver();
        }
    }
    public void KilledPerson()
    {
        gameMsgs.text = "Oh no.. You hit a person";
        ShowMsnBriefing();
    }
    void Update()
    {
        // Example: 125.4 seconds left shows 2:05. Once the time drops to 0 or below, GameOver runs
        // once and this check stops further ticks.
        if (m_leftTime > 0 && isLevelComplete== false)
        {
            m_leftTime -= Time.deltaTime;

            Minutes = GetLeftMinutes();
            Seconds = GetLeftSeconds();

            if (m_leftTime > 0)
            {
                m_text.text = Minutes + ":" + Seconds.ToString("00");
            }
            else
            {
                GameOver();
            }
        }
    }
    private float GetInitialTime()
    {
        return Minutes * 60 + Seconds;
    }
    private int GetLeftMinutes()
    {
        return Mathf.FloorToInt(m_leftTime / 60);
    }
    private int GetLeftSeconds()
    {
        return Mathf.FloorToInt(m_leftTime % 60);
    }
    public void SirenPlay(Button btn)
    {
        // PlayOneShot lets repeated presses overlap instead of restarting the clip.
        _audiosrc.PlayOneShot(siren);
    }
    public void HornPlay(Button btn)
    {
        _audiosrc.PlayOneShot(horn);
    }

}
