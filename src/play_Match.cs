/*
 * A menu button that swaps its GUITexture between a normal and a selected texture on touch or
 * mouse hover, and plays a click sound when the "sound" preference is 1. On release it runs the
 * action picked by btn: it writes match or tournament flags into PlayerPrefs, usually shows the
 * loading window, and loads another scene. For a tournament it first draws four distinct opponent
 * indices from 0 to 9 that differ from the player's stored team. Enums for button roles and game
 * states follow the class.
 */
using System;
using UnityEngine;

[Serializable]
public class play_Match : MonoBehaviour
{
    public Texture2D normal_texture;

    public Texture2D selectr_texture;

    public AudioSource btn_sound;

    public Statuss btn;

    public GameObject Loaing_window;

    [NonSerialized]
    public static int flag_player_no;

    public play_Match()
    {
        // Default role; Unity overwrites it with the Inspector value when the object is
        // deserialized.
        btn = Statuss.Play_quick_match;
    }

    public virtual void Start()
    {
        flag_player_no = PlayerPrefs.GetInt("flag_player_no");
    }

    public virtual void set_tounament()
    {
        var team1 = 0;
        var team2 = 0;
        var team3 = 0;
        var team4 = 0;
        flag_player_no = PlayerPrefs.GetInt("flag_player_no");
        // Random.Range with ints excludes the upper bound, so draws fall in 0..9; redraws until
        // the pick differs from the player's team, e.g. player 3, draw 3 rejected, draw 7 kept.
        for (team1 = UnityEngine.Random.Range(0, 10); flag_player_no == team1; team1 = UnityEngine.Random.Range(0, 10))
        {
        }

        // Each later loop also rejects every earlier pick, so all five values differ; at most four
        // of ten values are excluded, so a free value always exists.
        for (team2 = UnityEngine.Random.Range(0, 10); flag_player_no == team2 || team1 == team2; team2 = UnityEngine.Random.Range(0, 10))
        {
        }

        for (team3 = UnityEngine.Random.Range(0, 10); flag_player_no == team3 || team3 == team1 || team3 == team2; team3 = UnityEngine.Random.Range(0, 10))
        {
        }

        for (team4 = UnityEngine.Random.Range(0, 10); flag_player_no == team4 || team4 == team1 || team4 == team2 || team4 == team3; team4 = UnityEngine.Random.Range(0, 10))
        {
        }

        Debug.Log("  p1=" + team1 + "  p2=" + team2 + "  p3=" + team3 + "  p4=" + team4 + "  " + flag_player_no);
        PlayerPrefs.SetInt("group_t_" + 0, team1);
        PlayerPrefs.SetInt("group_t_" + 1, team2);
        PlayerPrefs.SetInt("group_t_" + 2, team3);
        PlayerPrefs.SetInt("group_t_" + 3, team4);
        // Marks the groups as filled and resets tournament progress to its first stage.
        PlayerPrefs.SetInt("is_tounament_team_set", 1);
        PlayerPrefs.SetInt("tounament_status", 0);
    }

    public virtual void play_btn_sound()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btn_sound.Play();
        }
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            for (var i = 0; i < Input.touchCount; i++)
            {
                var touch = Input.GetTouch(i);
                // A touch that begins over the button highlights it and plays the sound.
                if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
                {
                    guiTexture.texture = selectr_texture;
                    play_btn_sound();
                }

                // Any ended touch restores the normal texture, but the action fires only if it
                // ends over the button.
                if (touch.phase == TouchPhase.Ended)
                {
                    if (guiTexture.HitTest(touch.position))
                    {
                        ActionUp();
                    }

                    guiTexture.texture = normal_texture;
                }
            }
        }

        // Escape quits the app only from the quick match button.
        if (btn == Statuss.Play_quick_match)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }

    public virtual void OnMouseEnter()
    {
        // Skipped on Android so the touch path in Update and the mouse events do not both react.
        if (!IsMobile())
        {
            guiTexture.texture = selectr_texture;
            play_btn_sound();
        }
    }

    public virtual void OnMouseExit()
    {
        if (!IsMobile())
        {
            guiTexture.texture = normal_texture;
        }
    }

    public virtual void OnMouseUp()
    {
        if (!IsMobile())
        {
            ActionUp();
        }
    }

    public virtual void ActionUp()
    {
        switch (btn)
        {
            case Statuss.Play_quick_match:
                Loaing_window.active = true;
                Application.LoadLevel("Football_Match 2");
                PlayerPrefs.SetInt("is_match_start", 1);
                break;
            case Statuss.Play_Status:
                // Opponents are drawn and saved before the tournament scene loads.
                set_tounament();
                Loaing_window.active = true;
                Application.LoadLevel("tounament_2");
                break;
            case Statuss.Play_Tmatch:
                Loaing_window.active = true;
                // Tournament matches store 2 here, quick matches 0.
                PlayerPrefs.SetInt("is_tournament", 2);
                PlayerPrefs.SetInt("is_match_start", 1);
                PlayerPrefs.SetInt("levelname", 1);
                // Pauses music by sending pauseMusic to the scene object named Music.
                GameObject.Find("Music").SendMessage("pauseMusic");
                Loaing_window.active = true;
                Application.LoadLevel("Football_Match 2");
                break;
            case Statuss.Play_Qmatch:
                Loaing_window.active = true;
                PlayerPrefs.SetInt("is_tournament", 0);
                PlayerPrefs.SetInt("is_match_start", 1);
                Application.LoadLevel("Football_Match 2");
                break;
            case Statuss.Back:
                Loaing_window.active = true;
                Application.LoadLevel("mainmenu");
                break;
            case Statuss.New_tounament:
                // Clears the team and progress flags so the next scene starts a fresh tournament;
                // no loading window is shown.
                PlayerPrefs.SetInt("is_tounament_team_set", 0);
                PlayerPrefs.SetInt("tounament_status", 0);
                Application.LoadLevel("tounament_1");
                break;
        }
    }

    public virtual bool IsMobile()
    {
        // Only Android counts as mobile; every other platform uses the mouse handlers.
        return Application.platform == RuntimePlatform.Android;
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public enum Arrow_
{
    next_player,
    back_player,
    next_oplayer,
    back_oplayer
}

[Serializable]
public enum GameStats
{
    Skip,
    SkipTwo
}

[Serializable]
public enum Key
{
    next,
    back
}

[Serializable]
public enum Status
{
    Play_quick_match,
    Play_tounament,
    Quick_Match,
    Tournament,
    Back,
    New_tounament,
    MoreGames,
    Rating,
    Setting,
    Helps,
    AdFree,
    Ground_1,
    Ground_2
}

[Serializable]
public enum Statuss
{
    Play_quick_match,
    Play_Status,
    Play_Tmatch,
    Play_Qmatch,
    Back,
    New_tounament
}

[Serializable]
public enum _setting
{
    Times,
    Mode,
    Speaker
}

[Serializable]
public enum atn_oplayermation
{
    oddefault,
    oplayer_in,
    oplayer_out
}

[Serializable]
public enum atn_playermation
{
    ddefault,
    player_in,
    player_out
}

[Serializable]
public enum statuss
{
    Resume,
    Pause,
    Mainmenu,
    Next,
    Replay,
    Next_half
}
