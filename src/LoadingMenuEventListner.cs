/*
 * Shows the loading screen while the current episode's scene loads in the background. After two
 * more seconds, or on a tap, it turns on gameplay and destroys itself. UserPrefs.isloading stays
 * true from Awake until OnDestroy.
 */
using UnityEngine;
using System.Collections;

public class LoadingMenuEventListner : MonoBehaviour
{
    public GameObject spinner;
    public GameObject tapToStart;
    public GameObject addMessage;
    private AsyncOperation async;
    void Awake()
    {
        UserPrefs.isloading = true;
        // Music is switched off for loading, and isAudioDisabled records that it had been on.
        if(UserPrefs.isMusic)
        {
            UserPrefs.isMusic = false;
            UserPrefs.isAudioDisabled = true;
        }
    }

    void Start()
    {
        UserPrefs.isloading = true;
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
        // Keeps this object alive across the scene load so the coroutines can finish after the old
        // scene unloads.
        DontDestroyOnLoad(gameObject);
        StartCoroutine("LoadingScene");
        if(UserPrefs.isIgnoreAds)
        {
            addMessage.SetActive(false);
        }
    }

    void OnDestroy()
    {
        UserPrefs.isloading = false;
    }
    IEnumerator LoadingScene()
    {

        // Episodes 1 to 3 each map to a scene. Any other episode leaves async null, and yielding
        // null waits only one frame.
        switch(UserPrefs.currentEpisode)
        {
            case 1:
                 async = Application.LoadLevelAsync("Next_Gen_Env_Final");
                 break;
            case 2 :
                 async = Application.LoadLevelAsync("DrivingSchool-Env2");
                 break;
            case 3 :
                 async = Application.LoadLevelAsync("Env");
                 break;
        }
          
          yield return async;
          StartCoroutine("OnSceneLoaded"); 
    }

    IEnumerator OnSceneLoaded()
    {
       // Waits two seconds of scaled time after loading, then unmutes only if sound is enabled.
       yield return new WaitForSeconds(2.0f);
       if(UserPrefs.isSound)
           SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
       SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
       Destroy(gameObject);
    }

    /// <summary>
    /// A tap starts gameplay at once, and destroying the object also stops the pending coroutine.
    /// </summary>
    public void OnTouchToStartPress()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
        Destroy(gameObject);
    }
}
