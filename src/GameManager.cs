/*
 * Keeps the current game state and applies sound commands. A state change is stored first, then
 * shows the HUD registered in SubMenusManager for GAMEPLAY and hides it for any other state; with
 * no HUD registered nothing is toggled. Mute and unmute set the global listener volume to 0 or 1,
 * and the click state plays the active SoundManager's click. The combined overload applies the
 * sound before the game state.
 */
using UnityEngine;

/// <summary>
/// Holds the game state and the global sound; the race HUD is shown only in GAMEPLAY.
/// </summary>
public class GameManager : SingeltonBase<GameManager>
{
    public enum GameState { MAINMENU, STORE, GAMEPLAY, PAUSED }
    public enum SoundState { BUTTONCLICKSOUND, MUTESOUND, UNMUTESOUND }

    private GameState currentState = GameState.MAINMENU;

    public GameState GetCurrentGameState()
    {
        return currentState;
    }

    public void ChangeState(GameState state)
    {
        currentState = state;
        GameObject hud = SingeltonBase<SubMenusManager>.Instance.hud;
        if (hud)
            hud.SetActive(state == GameState.GAMEPLAY);
    }

    public void ChangeState(SoundState state)
    {
        if (state == SoundState.MUTESOUND)
            AudioListener.volume = 0.0f;
        else if (state == SoundState.UNMUTESOUND)
            AudioListener.volume = 1.0f;
        else
        {
            SoundManager soundManager = FindObjectOfType<SoundManager>();
            if (soundManager)
                soundManager.PlayButtonClick();
        }
    }

    public void ChangeState(SoundState soundState, GameState gameState)
    {
        ChangeState(soundState);
        ChangeState(gameState);
    }
}
