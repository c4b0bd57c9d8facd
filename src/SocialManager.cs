/*
 * Runs Facebook and Twitter sharing as one object that persists across scenes, and grants coin
 * rewards for a daily Twitter share and a one-time Twitter follow. Reward flags are static and are
 * rebuilt from PlayerPrefs by CheckDate: share rewards store a year-and-day code, and the follow
 * reward stores 1. Sharing methods start coroutines or SDK calls whose completion handlers
 * unsubscribe themselves, update the flags, raise RewardsUpdated and report to the single pending
 * ShareCallback. The follow check waits on s_loading, which the login and user-data requests set
 * and their handlers clear, before it queries the friends list.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;
using System;
using System.Collections;
using I2.Loc;
using MelriLio_Enums;
using TW;
using TW.Requests;
using SA.Common.Pattern;
using GA;

public class SocialManager : MonoBehaviour 
{
    public static SocialManager Instance = null;
    /// <summary>
    /// These flags are static so UI can read them without the instance; CheckDate and the reward
    /// handlers set them.
    /// </summary>
    public static bool s_receivedFBShareReward;
    public static bool s_receivedTwitterShareReward;
    public static bool s_receivedFBInviteReward;
    public static bool s_receivedTwitterFollowReward;

    /// <summary>
    /// True while a Twitter login or user-data request is pending; iCheckForFollow yields each
    /// frame until it clears.
    /// </summary>
    static bool s_loading;

    /// <summary>
    /// Raised after a reward is granted so listeners can refresh their display.
    /// </summary>
    public static Action RewardsUpdated;

    public int adCoinReward = 250;
    public int FBShareReward = 250;
    public int TwitterShareReward = 250;
    public int FBInviteReward = 250;
    public int TwitterFollowReward = 250;

    /// <summary>
    /// Holds the caller's result callback for the current screenshot share. Starting a new share
    /// replaces it, and each handler sets it to null after calling it, so it fires at most once.
    /// </summary>
    Action<bool> ShareCallback = null;

    void Awake()
    {
        // The first instance survives scene loads. Later copies destroy themselves and return
        // before SDK setup, so Facebook and Twitter are initialized only by the surviving object.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        if (!FB.IsInitialized)
        {
            // Initialize the Facebook SDK
            FB.Init(FBInitCallback, OnHideUnity);
        }
        else
        {
            // Already initialized, signal an app activation App Event
            FB.ActivateApp();
        }

        //Twitter Init
        Singleton<SPTwitter>.Instance.OnTwitterInitedAction += OnTwitterInitedAction;
        Singleton<SPTwitter>.Instance.Init("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET");

        CheckDate();
    }

    public static void CheckDate()
    {
        // A share counts as claimed only if its stored code equals today's Year * 1000 +
        // DayOfYear, so day 45 of a year Y gives Y * 1000 + 45 and the flag turns false on the
        // next day. The follow flag stores 1 and has no daily reset.
        s_receivedFBShareReward = PlayerPrefs.GetInt("FBShareReceived", 0) == DateTime.Today.Year * 1000 + DateTime.Today.DayOfYear;
        s_receivedTwitterShareReward = PlayerPrefs.GetInt("TwitterShareReceived", 0) == DateTime.Today.Year * 1000 + DateTime.Today.DayOfYear;
        s_receivedTwitterFollowReward = PlayerPrefs.GetInt("TwitterFollowReceived", 0) == 1;
    }

    private void OnTwitterInitedAction(TWResult result)
    {
        if (result.IsSucceeded)
        {
        }
    }

    private void TwitterLogin()
    {
        Debug.Log("Authenticating User");
        // Set before authenticating so iCheckForFollow waits. OnAuthCompleteAction clears it
        // unless it hands off to GetTwitterUserData.
        s_loading = true;
        Singleton<SPTwitter>.Instance.OnAuthCompleteAction += OnAuthCompleteAction;
        Singleton<SPTwitter>.Instance.AuthenticateUser();
    }

    private void OnAuthCompleteAction(TWResult result)
    {
        Debug.Log("User Autenticated");
        // The handler unsubscribes itself so that each TwitterLogin call gets a single callback.
        Singleton<SPTwitter>.Instance.OnAuthCompleteAction -= OnAuthCompleteAction;
        // On failure, or when user info is already present, loading ends here; otherwise s_loading
        // stays true through the data request.
        if (result.IsSucceeded && Singleton<SPTwitter>.Instance.userInfo == null)
            GetTwitterUserData();
        else
            s_loading = false;
    }

    private void GetTwitterUserData()
    {
        Debug.Log("Fetching user data");
        s_loading = true;
        Singleton<SPTwitter>.Instance.OnUserDataRequestCompleteAction += Instance_OnUserDataRequestCompleteAction;
        Singleton<SPTwitter>.Instance.LoadUserData();
    }

    private void Instance_OnUserDataRequestCompleteAction(TWResult obj)
    {
        Debug.Log("User data received");
        Singleton<SPTwitter>.Instance.OnUserDataRequestCompleteAction -= Instance_OnUserDataRequestCompleteAction;
        // Loading is cleared whatever the result; iCheckForFollow then checks userInfo itself.
        s_loading = false;
    }

    #region Facebook

    void FBInitCallback()
    {
        if (FB.IsInitialized)
        {
            // Signal an app activation App Event
            FB.ActivateApp();
        }
        else
        {
            Debug.Log("Failed to Initialize the Facebook SDK");
        }
    }

    void OnHideUnity(bool isGameShown)
    {
        // Game time is frozen while the Facebook overlay covers the game and restored to normal
        // speed when it returns.
        if (!isGameShown)
        {
            // Pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

    #region Link Sharing
    public void FacebookShareLink(string link)
    {
        FB.ShareLink(new System.Uri(link), string.Empty, string.Empty, null, ShareLinkCallback);
    }

    void ShareLinkCallback(IShareResult result)
    {
        // Only failures are logged; a successful link share grants no reward and calls no
        // callback.
        if (result.Cancelled || !String.IsNullOrEmpty(result.Error))
        {
            Debug.Log("ShareLink Error: " + result.Error);
        }
        else if (!String.IsNullOrEmpty(result.PostId))
        {
        }
    }
    #endregion

    #region Share Screenshot
    public void FacebookShareScreenshot(Action<bool> callback = null)
    {
        Debug.Log("Facebook Initialized = " + FB.IsInitialized);
        Debug.Log(FB.IsLoggedIn);

        // Stored before the coroutine starts; FBShareCallback reads it when the upload finishes.
        ShareCallback = callback;
        StartCoroutine(iFacebookShareSS());
    }

    public IEnumerator iFacebookShareSS()
    {
        // Input stays locked until FBShareCallback runs or until login leaves no session.
        UIManager.Instance.LockInput();
        // ReadPixels must run after rendering finishes, so the capture waits for the end of this
        // frame to grab the completed image.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;
        // The texture is sized to the current screen, so a 1920x1080 screen yields a 1920x1080 RGB
        // image without mipmaps.
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);

        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        byte[] screenshot = tex.EncodeToPNG();

        var wwwForm = new WWWForm();
        wwwForm.AddBinaryData("image", screenshot, "ClubSoccerDirector.png");

        // Set when a login prompt is shown. The login callback clears it whatever the outcome, and
        // the loop below yields one frame at a time until then.
        bool _screenshotAwaitingSend = false;
        if (!FB.IsLoggedIn)
        {
            _screenshotAwaitingSend = true;
            // User is not logged in when they start the game, but we're going to capture screenshots when they reach the end of the game, so we'll ask them to log in then
            FB.LogInWithPublishPermissions(new List<string>() {"publish_actions"}, (ILoginResult result) =>
            {
                _screenshotAwaitingSend = false;
            });
        }

        while (_screenshotAwaitingSend)
        {
            yield return null;
        }

        // Login is checked again because the prompt may have been declined. Without a session the
        // screenshot is dropped and input is unlocked.
        if (FB.IsLoggedIn)
        {
            FB.API("me/photos", HttpMethod.POST, FBShareCallback, wwwForm);
        }
        else
        {
            UIManager.Instance.UnlockInput();
        }
    }
    #endregion

    #region Invite Friends
    public void FBInviteFriends()
    {
        // Without a session this only starts a login, so the user must call again to send invites.
        if (!FB.IsLoggedIn)
        {
            FB.LogInWithPublishPermissions(new List<string>() { "publish_actions" });
            return;
        }

        // add app link here
        Uri appLinkUrl = new Uri("https://fb.me/YOUR_APP_LINK_ID");

        FB.Mobile.AppInvite(appLinkUrl, null, FBInviteCallback);
    }
    #endregion

    public void LoginCallback(IResult result)
    {
        if (result != null)
        {
            Debug.Log(result.ToString());
        }
    }

    protected void FBInviteCallback(IResult result)
    {
        UIManager.Instance.UnlockInput();

        if (result != null)
        {

            if (!String.IsNullOrEmpty(result.Error))
            {
            }
            else if (!result.Cancelled)
            {
            }
            else
            {
            }
        }
    }

    protected void FBShareCallback(IResult result)
    {
        // Input is unlocked first so that it is released on every outcome, including a null
        // result.
        UIManager.Instance.UnlockInput();

        // Null, error and cancellation all report false. Success needs a non-empty RawResult, and
        // a result with none of these leaves ShareCallback pending.
        if (result == null)
        {
            if (ShareCallback != null)
            {
                ShareCallback(false);
                ShareCallback = null;
            }

            return;
        }

        if (!String.IsNullOrEmpty(result.Error))
        {
            if (ShareCallback != null)
            {
                ShareCallback(false);
                ShareCallback = null;
            }
        }
        else if (result.Cancelled)
        {
            if (ShareCallback != null)
            {
                ShareCallback(false);
                ShareCallback = null;
            }
        }
        else if (!String.IsNullOrEmpty(result.RawResult))
        {
            if (ShareCallback != null)
            {
                ShareCallback(true);
                ShareCallback = null;
            }
        }
    }
    #endregion

    #region Twitter
    public void TwitterCheckFollowers()
    {
        // Both the login and the user-data request set s_loading. When the user is already
        // authenticated with user info, nothing is requested and the coroutine proceeds at once.
        if (!Singleton<SPTwitter>.Instance.IsAuthed)
        {
            TwitterLogin();
        }
        else
        {
            if (Singleton<SPTwitter>.Instance.userInfo == null)
            {
                GetTwitterUserData();
            }
        }

        // Started immediately, because the coroutine itself waits out any pending request.
        StartCoroutine(iCheckForFollow());
    }

    IEnumerator iCheckForFollow()
    {
        while (s_loading)
        {
            yield return null;
        }

        // Stops quietly if login or the data request left no user info.
        if (Singleton<SPTwitter>.Instance.userInfo == null)
            yield break;

        TW_FriendsIdsRequest r = TW_FriendsIdsRequest.Create();
        r.ActionComplete += OnIdsLoaded;
        // Requests the ids of the accounts this user follows.
        r.AddParam("screen_name", Singleton<SPTwitter>.Instance.userInfo.screen_name);
        r.Send();
    }

    void OnIdsLoaded(TW_APIRequstResult result)
    {
        Debug.Log("Request returned");
        // userInfo is checked again because the request completes later.
        if (Singleton<SPTwitter>.Instance.userInfo == null)
            return;

        if (result.IsSucceeded)
        {
            Debug.Log("Totals ids loaded: " + result.ids.Count);
            // If the game's account is among the followed ids, the one-time reward is paid and
            // saved as 1. Otherwise the profile page opens so the user can follow and then check
            // again.
            if (result.ids.Contains("YOUR_TWITTER_ACCOUNT_ID"))
            {
                DataManager.Instance.CurrentUser.AddCoins(TwitterFollowReward, true);
                SoundManager.Get().PlaySoundEffect(SFX.rewardGiven);
                s_receivedTwitterFollowReward = true;
                PlayerPrefs.SetInt("TwitterFollowReceived", 1);
                if (RewardsUpdated != null) RewardsUpdated();
            }
            else
            {
                Application.OpenURL("https://twitter.com/examplegameaccount");
            }
        }
        else
        {

        }
    }

    public void Tweet()
    {
        Singleton<SPTwitter>.Instance.OnPostingCompleteAction += OnPostingCompleteAction;
        // Posts the localized share text with a link; OnPostingCompleteAction pays the daily share
        // reward on success.
        Singleton<SPTwitter>.Instance.PostWithAuthCheck(ScriptLocalization.Socialshare + " http://www.game-site.example");
    }

    public void ShareTwitterScreenshot(Action<bool> callback = null)
    {
        // StartCoroutine runs the coroutine only up to its first yield, so the callback assigned
        // on the next line is in place before the post is sent.
        StartCoroutine(iShareTwitterScreenshot());
        ShareCallback = callback;
    }

    IEnumerator iShareTwitterScreenshot()
    {
        // The capture waits for the frame to finish rendering, as in the Facebook screenshot path.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);

        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        Singleton<SPTwitter>.Instance.OnPostingCompleteAction += OnShareSSCompleteAction;
        // Posts the link with the captured texture; OnShareSSCompleteAction reports the outcome
        // but pays no reward.
        Singleton<SPTwitter>.Instance.PostWithAuthCheck("http://www.game-site.example",tex);
    }

    private void OnShareSSCompleteAction(TWResult result)
    {
        // The handler unsubscribes itself so this share does not handle later posts.
        Singleton<SPTwitter>.Instance.OnPostingCompleteAction -= OnShareSSCompleteAction;
        if (ShareCallback != null)
        {
            ShareCallback(result.IsSucceeded);
            ShareCallback = null;
        }
    }

    private void OnPostingCompleteAction(TWResult result)
    {
        Singleton<SPTwitter>.Instance.OnPostingCompleteAction -= OnPostingCompleteAction;
        if (result.IsSucceeded)
        {
            // Coins are paid first, then today's code is saved so CheckDate treats the share
            // reward as claimed until the date changes.
            DataManager.Instance.CurrentUser.AddCoins(TwitterShareReward, true);
            SoundManager.Get().PlaySoundEffect(SFX.rewardGiven);
            s_receivedTwitterShareReward = true;
            PlayerPrefs.SetInt("TwitterShareReceived", DateTime.Today.Year * 1000 + DateTime.Today.DayOfYear);
            if (RewardsUpdated != null) RewardsUpdated();
        }
        else
        {
            Debug.Log(result.data);
            Debug.Log(result);
            Debug.Log("Oops, post failed, something was wrong");
        }
        // The outcome also goes to any pending ShareCallback, which is then cleared.
        if (ShareCallback != null)
        {
            ShareCallback(result.IsSucceeded);
            ShareCallback = null;
        }

    }
    #endregion
}
